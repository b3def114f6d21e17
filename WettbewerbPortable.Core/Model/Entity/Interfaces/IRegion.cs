/*
 * A region with its number, name, ZentralServer flag, FTP directory, web service URL and
 * AdministratorPsw string.
 */
using System;

namespace WettbewerbPortable.Core.Model.Entity.Interfaces
{
    public interface IRegion
    {
        int Nummer { get; set; }
        String Name { get; set; }
        bool ZentralServer { get; set; }
        String FTPFilesDirectory { get; set; }
        String WebServiceURL { get; set; }
        String AdministratorPsw { get; set; }
    }
}
