/*
 * Declares a view contract that extends IViewStandard with four parameterless Action events for
 * subscribers to handle.
 */
using System;

namespace WettbewerbPortable.Core.Views
{
    public interface IViewAnmeldung : IViewStandard
    {
        // Events
        event Action FragmentWettbewerbeAuswahlAngefordert;
        event Action FragmentAdministratorAnmeldungAngefordert;
        event Action FragmentInitialisiert;
        event Action FragmentRegionenAuswahlAngefordert;
    }
}
