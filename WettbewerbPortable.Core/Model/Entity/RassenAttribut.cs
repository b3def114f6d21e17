/*
 * Maps members of the RassenTyp enum to the RassenAttribute declared on them, and maps Id numbers
 * back, using reflection. RassenAttributeHolen finds the enum field whose name equals the value's
 * ToString text and returns the first RassenAttribute on it. Both lookups by number call it for
 * HOL and then JER and compare each attribute's Id.
 */
using System;
using System.Reflection;

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// https://blogs.windows.com/buildingapps/2016/03/16/creating-custom-attributes-in-a-universal-windows-platform-app/ #.0whtjOrQe
    /// </summary>



    public static class RassenAttributZugriff
    {
        public static RassenAttribute RassenAttributeByIdHolen(int value)
        {
            if (RassenTyp.HOL.RassenAttributeHolen().Id == value)
                return RassenTyp.HOL.RassenAttributeHolen();

            if (RassenTyp.JER.RassenAttributeHolen().Id == value)
                return RassenTyp.JER.RassenAttributeHolen();

            // A number matching neither HOL's nor JER's Id ends here with null; RassenTypByIdHolen
            // ends with RassenTyp.KEIN instead.
            return null;
        }

        public static RassenAttribute RassenAttributeHolen(this RassenTyp value)
        {
            var attribs = (RassenAttribute[])value.GetType().GetRuntimeField(value.ToString()).GetCustomAttributes(typeof(RassenAttribute), true);
            if (attribs.Length > 0)
                return attribs[0];
            else
                return null;
        }

        public static RassenTyp RassenTypByIdHolen(int value)
        {
            if (RassenTyp.HOL.RassenAttributeHolen().Id == value)
                return RassenTyp.HOL;

            if (RassenTyp.JER.RassenAttributeHolen().Id == value)
                return RassenTyp.JER;

            return RassenTyp.KEIN;
        }
    }


    public class RassenAttribute :  Attribute
    {
        public RassenAttribute(string name, int id)
        {
            this.Name = name;
            this.Id = id;
        }
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
