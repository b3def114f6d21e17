#region

using System;
using System.Reflection;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public static class BewertungsstatusAttributeZugriff
    {
        public static BewertungsstatusAttribute BewertungsstatusAttributeByIdHolen(int value)
        {
            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb))
                .Id == value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb);

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet)).Id ==
                value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet);

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet)).Id ==
                value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet);

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor))
                .Id == value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor);

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Demo)).Id == value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Demo);

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben)).Id ==
                value)
                return (BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben);

            return null;
        }

        public static BewertungsstatusAttribute BewertungsstatusAttributeHolen(this Bewertungsstatus value)
        {
            BewertungsstatusAttribute[] attrs =
                (BewertungsstatusAttribute[])
                value.GetType()
                    .GetRuntimeField(value.ToString())
                    .GetCustomAttributes(typeof(BewertungsstatusAttribute), true);

            if (attrs != null && attrs.Length > 0)
                return attrs[0];
            return null;
        }

        public static Bewertungsstatus BewertungsstatusByIdHolen(int value)
        {
            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb))
                .Id == value)
                return Bewertungsstatus.ImWettbewerb;

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet)).Id ==
                value)
                return Bewertungsstatus.Bewertet;

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet)).Id ==
                value)
                return Bewertungsstatus.Versendet;

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor))
                .Id == value)
                return Bewertungsstatus.ErgebnisLiegtVor;

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Demo)).Id == value)
                return Bewertungsstatus.Demo;

            if (((BewertungsstatusAttribute)BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben)).Id ==
                value)
                return Bewertungsstatus.Freigegeben;

            return Bewertungsstatus.None;
        }
    }

    public class BewertungsstatusAttribute : Attribute
    {
        // Define a constructor.
        public BewertungsstatusAttribute(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
