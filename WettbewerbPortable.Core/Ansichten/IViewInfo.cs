/*
 * A view with no data of its own that raises two parameterless events: setup finished, and a
 * request to return to the previous view.
 */
using System;
using WettbewerbPortable.Core.Views;

namespace WettbewerbPortable.Core.Ansichten
{
    public interface IViewInfo : IViewStandard
    {
        event Action FragmentInitialisiert;
        event Action ZurueckZurVorherigenAnsichtAngefordert;
    }
}
