/*
 * Adapts the school configuration record to the ItblEscola interface and adds logo, direct-debit
 * and lookup helpers. Several interface members map onto existing fields, while others return
 * fixed values and ignore writes. The logo is kept as a byte array and converted to and from a
 * Bitmap on each access. Get returns the school for a given entidade, or for the current one,
 * caching the current one's record in a static field until RefreshEntidade clears it. Update saves
 * the record and then saves its direct-debit configuration as well.
 */
using System;
using System.IO;
using QuabeLor.Types;
using QuabeLor.Business.DebitosDirectos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using NLog;
namespace QuabeLor.Business.Config
{
    public class Escola : corEscola, ItblEscola
    {
        #region ItblEscola Members

        public string Codigo
        {
            get { return CodigoEscolar; }
            set { CodigoEscolar=value; }
        }

        public string CodigoPostalDesignacao
        {
            get { return CodigoPostal; }
            set { CodigoPostal = value; }
        }

        /// <summary>
        /// No extension field exists, so reads give an empty string and writes are dropped.
        /// </summary>
        public string CodigoPostalExtencao
        {
            get { return ""; }
            set {  }
        }

        public DateTime DataCriacao
        {
            // Maps onto UPD, the last-update time the constructor sets, and cannot be set through
            // the interface.
            get { return UPD; }
            set {  }
        }

        /// <summary>
        /// Explicit implementation that converts between the interface's int and the Deleteds enum.
        /// </summary>
        int ItblEscola.deleted
        {
            get { return (int)deleted; }
            set { deleted = (Deleteds)value; }
        }

        public long refCantina
        {
            get { return 0; }
            set {  }
        }

        public long refImagem
        {
            get { return 0; }
            set {  }
        }

        /// <summary>
        /// Reads the landline Telefone value; assignments are discarded.
        /// </summary>
        public string Telemovel
        {
            get { return Telefone; }
            set {  }
        }

        #endregion

        public bool VerificaIsento
        {
            // An exempt school is only treated as exempt when the global parameter for ignoring
            // that block is off.
            get { return Isento && !MioApplication.SIGE.Gestor.Params.IgnoraBloqueioIsentoIva; }
        }
        public System.Drawing.Bitmap Image
        {
            get { return GetImagem(); }
            set { SetImagem(value); }
        }
        public System.Drawing.Bitmap GetImagem()
        {
            if (Logo== null) return null;
            // Each call decodes a new Bitmap from the stored bytes.
            MemoryStream ms = new MemoryStream(Logo);
            return new System.Drawing.Bitmap(ms);
        }
        public void SetImagem(System.Drawing.Bitmap value)
        {
            if (value != null)
            {
                System.Drawing.Bitmap bmpIn = value;
                MemoryStream ms = new MemoryStream();
                // Saves in the bitmap's own RawFormat, so the stored bytes keep the image's
                // original encoding.
                bmpIn.Save(ms, bmpIn.RawFormat);
                Logo = new byte[ms.Length];
                Logo = ms.ToArray();
            }
            else Logo = null;
        }

        ConfigDebitoDirecto _ConfigDebitoDirecto;
        public ConfigDebitoDirecto DebitoDirecto
        {
            get
            {
                return GetConfigDebitoDirecto();
            }
            set
            {
                _ConfigDebitoDirecto = value;
            }
        }

        /// <summary>
        /// Loads the default direct-debit configuration on first use and keeps it until the setter
        /// replaces it.
        /// </summary>
        private ConfigDebitoDirecto GetConfigDebitoDirecto()
        {
            if (_ConfigDebitoDirecto != null) return _ConfigDebitoDirecto;
            _ConfigDebitoDirecto = ConfigDebitoDirecto.GetDefault();
            return _ConfigDebitoDirecto;
        }
        public enum Errors
        {
            none
        }

        public Errors Error;

        /// <summary>
        /// Every text field starts as an empty string and the logo as null, so a new record can be
        /// inserted without null columns.
        /// </summary>
        public Escola(Sige3Database db) : base(db) {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Morada="";
            CodigoPostal = "";
            Localidade = "";
            MoradaFacturacao = "";
            NIF = "";
            DireccaoNacional = "";
            DireccaoRegional = "";
            Telefone = "";
            Fax = "";
            Email = "";
            Web = "";
            Logo= null;
            }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:
                    break;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool Update()
        {
            var ret = base.Update();
            // Runs after the school row is saved; the return value is the base Update result, not
            // the outcome of this call.
            DebitoDirecto.UpdateOrInsert();
            return ret;
        }

        public static Escola Get(Entidades.Entidade entidade = null)
        {
            return Get(Sige3AppBase.Database, entidade);
        }
        /// <summary>
        /// Cache of the current entidade's school, shared by every caller in the process.
        /// </summary>
        static Escola _rec = null;
        public static void RefreshEntidade()
        {
            _rec = null;
        }
        public static Escola Get(Sige3Database database, Entidades.Entidade entidade = null)
        {
            // The cache is used only when no entidade is passed.
            if (_rec != null && entidade == null) return _rec;
            EscolaList lst = new EscolaList(database);
            lst.SelectAll();
            if (entidade == null)
            {
                // Ensures EntidadeActual is set before its ID is used for filtering.
                Sige3AppBase.SetEntidadeIfNull();
                lst.RemoveAll(p => p.refEntidade != Sige3AppBase.Database.EntidadeActual.ID);
            }
            else
            {
                lst.RemoveAll(p => p.refEntidade != entidade.ID);
                // A record found for an explicit entidade is returned directly and is not cached.
                if (lst.Count > 0) return lst[0];
            }

            // When no matching row exists, a new Escola tied to the current entidade is inserted
            // and cached, so a call with no entidade always returns a stored record.
            if (lst.Count > 0) _rec = lst[0];
            else
            {
                _rec= new Escola(database);
                Sige3AppBase.SetEntidadeIfNull();
                _rec.refEntidade = Sige3AppBase.Database.EntidadeActual.ID;
                _rec.Insert();
            }

            return _rec;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new EscolaList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
