/*
 * Gives callers lazy access to the application's database and to the posto for this PC, and reads
 * the SIGE server IP on demand. The first read of Database or Posto copies the shared value into a
 * field, and later reads return that copy, so a later change at the source is not seen. A null
 * source is read again on the next access.
 */
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE;
using System.Windows.Forms;

namespace QuabeLor.BusinessLayer.Apps
{
    public partial class MioPorteiro
    {
        Sige3Database _database;
        public Sige3Database Database
        {
            get { return GetDatabase(); }
        }

        private Sige3Database GetDatabase()
        {
            if (_database != null) return _database;
            _database = QuabeLor.Sige3.Business.Sige3AppBase.Database;
            return _database;
        }


        public Posto Posto
        {
            get { return GetPosto(); }
        }

        private Posto _posto;
        private Posto GetPosto()
        {
            if (_posto != null) return _posto;
            _posto = MioApplication.PostoPC;
            return _posto;
        }


        /// <summary>
        /// Not cached: each read goes through MioApplication.SIGE down to the server parameters.
        /// </summary>
        public string ServerSIGEaddr
        {
            get { return MioApplication.SIGE.ServerSIGE.Params.IP; }
        }



    }
}
