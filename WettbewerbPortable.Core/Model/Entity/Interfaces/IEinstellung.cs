/*
 * Settings record that holds the active Wettbewerb as a string, together with the central server
 * URL.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IEinstellung
    {
        int Id { get; set; }
        String AktiverWettbewerb { get; set; }
        String ZentralServerURL { get; set; }
    }
}
