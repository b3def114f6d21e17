/*
 * Maps members of the TeilnehmerArt enum to the TeilnehmerArtAttribute on them, which carries a
 * name, a short form Kurz and a numeric Id, and maps such Ids back. TeilnehmerArtAttributeHolen
 * reads the attribute from the enum field named by the value's ToString text. Both Id lookups call
 * it for Wettbewerber, Vergleichsbewerter and Demo, in that order.
 */
using System;
using System.Reflection;

namespace WettbewerbPortable.Core.Model.Entity
{
    /// <summary>
    /// https://blogs.windows.com/buildingapps/2016/03/16/creating-custom-attributes-in-a-universal-windows-platform-app/ #.0whtjOrQe
    /// </summary>
    /// 


    public static class TeilnehmerArtAttributeZugriff
    {
        public static TeilnehmerArtAttribute TeilnehmerArtAttributeByIdHolen(int value)
        {
            // The first member whose Id matches wins, so if Wettbewerber and Demo carried the same
            // Id, that number would always resolve to Wettbewerber.
            if (TeilnehmerArt.Wettbewerber.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Wettbewerber.TeilnehmerArtAttributeHolen();

            if (TeilnehmerArt.Vergleichsbewerter.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Vergleichsbewerter.TeilnehmerArtAttributeHolen();

            if (TeilnehmerArt.Demo.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Demo.TeilnehmerArtAttributeHolen();

            return null;
        }

        public static TeilnehmerArtAttribute TeilnehmerArtAttributeHolen(this TeilnehmerArt value)
        {
            var attribs = (TeilnehmerArtAttribute[])value.GetType().GetRuntimeField(value.ToString()).GetCustomAttributes(typeof(TeilnehmerArtAttribute), true);
            if (attribs.Length > 0)
                return attribs[0];
            else
                return null;
        }
        public static TeilnehmerArt TeilnehmerArtTypByIdHolen(int value)
        {
            if (TeilnehmerArt.Wettbewerber.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Wettbewerber;

            if (TeilnehmerArt.Vergleichsbewerter.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Vergleichsbewerter;

            if (TeilnehmerArt.Demo.TeilnehmerArtAttributeHolen().Id == value)
                return TeilnehmerArt.Demo;

            // Any number matching none of the three Ids maps to TeilnehmerArt.None; the attribute
            // lookup above returns null in the same case.
            return TeilnehmerArt.None;



        }
    }


    public class TeilnehmerArtAttribute : Attribute
    {
        public TeilnehmerArtAttribute(string name, string kurz, int id)
        {
            this.Name = name;
            this.Kurz = kurz;
            this.Id = id;
        }
        public int Id { get; set; }

        public string Kurz { get; set; }

        public string Name { get; set; }
    }
}
