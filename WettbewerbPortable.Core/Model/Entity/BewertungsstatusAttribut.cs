/*
 * Maps Bewertungsstatus enum members to the BewertungsstatusAttribute attached to them, and maps
 * numbers back to members. BewertungsstatusAttributeHolen reads the attribute from the enum field
 * by reflection. The two ById methods call it for six members in turn and compare each attribute's
 * Id with the given number, so both lookups rely on the Ids declared on the enum.
 */
#region

using System;
using System.Reflection;

#endregion

namespace WettbewerbPortable.Core.Model.Entity
{
    public static class BewertungsstatusAttributeZugriff
    {
        /// <summary>
        /// Tests ImWettbewerb, Bewertet, Versendet, ErgebnisLiegtVor, Demo and Freigegeben in that
        /// order and returns the first attribute whose Id equals value. If two members carried the
        /// same Id, the earlier one would win. An Id that matches none of them gives null.
        /// </summary>
        public static BewertungsstatusAttribute BewertungsstatusAttributeByIdHolen(int value)
        {
            if (BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb)
                .Id == value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb);

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet).Id ==
                value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet);

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet).Id ==
                value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet);

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor)
                .Id == value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor);

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Demo).Id == value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.Demo);

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben).Id ==
                value)
                return BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben);

            return null;
        }

        /// <summary>
        /// The enum value's name, for example Demo, selects the field of that name on the enum
        /// type, and the attribute is read from that field with inherit set to true. A member
        /// without the attribute yields null rather than an empty result.
        /// </summary>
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

        /// <summary>
        /// Uses the same search order as BewertungsstatusAttributeByIdHolen but returns the member
        /// itself. An unmatched Id falls back to Bewertungsstatus.None, since an enum result cannot
        /// be null.
        /// </summary>
        public static Bewertungsstatus BewertungsstatusByIdHolen(int value)
        {
            if (BewertungsstatusAttributeHolen(Bewertungsstatus.ImWettbewerb)
                .Id == value)
                return Bewertungsstatus.ImWettbewerb;

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Bewertet).Id ==
                value)
                return Bewertungsstatus.Bewertet;

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Versendet).Id ==
                value)
                return Bewertungsstatus.Versendet;

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.ErgebnisLiegtVor)
                .Id == value)
                return Bewertungsstatus.ErgebnisLiegtVor;

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Demo).Id == value)
                return Bewertungsstatus.Demo;

            if (BewertungsstatusAttributeHolen(Bewertungsstatus.Freigegeben).Id ==
                value)
                return Bewertungsstatus.Freigegeben;

            return Bewertungsstatus.None;
        }
    }

    /// <summary>
    /// Id is the number both ById lookups match against, and Name is the text stored with it. Both
    /// stay settable after construction.
    /// </summary>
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
