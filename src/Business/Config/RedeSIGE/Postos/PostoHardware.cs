/*
 * Records each hardware device attached to a posto, with its type code, port and direction, and
 * checks whether a device may be saved. PostoHardware loads its Posto, AcessoPonto and
 * PostoHardwareExtra on first read, and Insert and Update also write the extra row so the two stay
 * linked. CanUpdate checks, in order, the posto key, whether the type needs a port and, for
 * grooveCourierLocker devices, the licensed count. PostoHardwareList loads devices per posto and
 * picks devices of a category by type-code range. Its static helpers answer questions about the
 * hardware of the posto in Sige3AppBase.Info.Computer.
 */
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;
using QuabeLor.Hardware;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Comunications.Frames.Hardware;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoHardware : corPostoHardware
    {
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        public enum Errors { none, PostoNull, PortaNull, LicencaNull }

        /// <summary>
        /// Loaded or created by the PostoHardwareExtra property, then saved alongside the device by
        /// Insert and Update.
        /// </summary>
        private PostoHardwareExtra _postoHardwareExtra = null;
        private AcessoPonto _acessoPonto = null;

        public Errors Error;

        /// <summary>
        /// A new device defaults to placa_gestora_acessos with an empty port and the entry
        /// direction. Because the port is empty, VerificaPorta rejects it if the type needs a port.
        /// </summary>
        public PostoHardware(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refPosto = 0;
            Tipo = HardwareTipos.placa_gestora_acessos;
            Porta = "";
            InOut = AccessTypes.entry;
        }

        /// <summary>
        /// Enum view over the integer column stored in the base class. TipoAsInt reads and writes
        /// the same value unconverted.
        /// </summary>
        public HardwareTipos Tipo
        {
            get { return (HardwareTipos) base.Tipo; }
            set { base.Tipo = (int)value; }
        }
        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }
        public string TipoAsStr
        {
            // Enum ToString gives the member name, or the number itself for a code with no named
            // member.
            get { return Tipo.ToString(); }
        }

        public PostoHardwareExtra PostoHardwareExtra
        {
            get
            {
                if (_postoHardwareExtra != null) return _postoHardwareExtra;

                // Looks up the extra row for this device. If none exists, a new unsaved one is
                // created on the shared application database and linked to the current ID. That ID
                // is 0 for a device not yet inserted, which is why Insert relinks it.
                _postoHardwareExtra = PostoHardwareExtra.GetByPostoHardware(this);
                if (_postoHardwareExtra == null)
                {
                    _postoHardwareExtra = new PostoHardwareExtra(Sige3AppBase.Database) { refPostoHardware = this.ID };
                }
                return _postoHardwareExtra;
            }
        }

        public AccessTypes InOut
        {
            get { return (AccessTypes)base.InOut; }
            set { base.InOut = (int)value; }
        }
        public int InOutAsInt
        {
            get { return base.InOut; }
            set { base.InOut = value; }
        }

        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        private Posto GetPosto()
        {
            if (_posto != null) return _posto;

            _posto = new Posto(Database);
            if (!_posto.Select(refPosto)) _posto = null;

            return _posto;
        }
        private void SetPosto(Posto value)
        {
            if (value == null) refPosto = 0;
            else refPosto = value.PostoID;
        }

        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        public string PostoNome
        {
            get { return GetPostoNome(); }
        }
        private string GetPostoNome()
        {
            if (Posto == null) return "";
            return Posto.Nome;
        }

        public string IP
        {
            get { return GetIP(); }
        }
        public string GetIP()
        {
            // A device whose posto cannot be loaded reports 0.0.0.0.
            if (Posto == null) return "0.0.0.0";
            return Posto.IP;
        }

        public AcessoPonto AcessoPonto
        {
            get
            {
                // Loaded once and kept until the refAcessoPonto setter clears it.
                if (_acessoPonto == null)
                    _acessoPonto = AcessoPonto.Select(Database, refAcessoPonto);
                return _acessoPonto;
            }
        }
        public override long refAcessoPonto
        {
            get { return base.refAcessoPonto; }
            set 
            { 
                _acessoPonto = null;
                base.refAcessoPonto = value;
            }
        }

        public QuabeLor.Comunications.Frames.Hardware.Hardware HardCom
        {
            get
            {
                // A new communications object is built on every read from the posto's IP, the port
                // and the raw type code, so a change to any of them applies on the next read.
                return QuabeLor.Comunications.Frames.Hardware.Hardware.Create(IP, Porta, TipoAsInt);
            }
        }

        public string Nome
        {
            get { return GetNome(); }
        }
        /// <summary>
        /// Example: posto Caixa1, type placa_gestora_acessos, port COM3 gives
        /// "Caixa1-placa_gestora_acessos(COM3)". Without a posto, the name and dash are left out.
        /// </summary>
        private string GetNome()
        {
            string res = "";
            if (Posto != null)
                res += Posto.Nome + "-";
            res += TipoAsStr + "(" + Porta + ")";
            return res;
        }
        public PostoHardware Clone()
        {
            return (PostoHardware) MemberwiseClone();
        }
        public bool Equals(PostoHardware lanc)
        {
            if (lanc == null) return false;
            // Identity goes by PostoHardwareID, not by reference.
            return lanc.PostoHardwareID == this.PostoHardwareID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PortaNull: return MioResources.Tem_de_preencher_a_porta_a_utilizar;
                case Errors.PostoNull: return MioResources.Tem_de_indicar_um_posto;
                case Errors.LicencaNull: return "Sem licença.";
                default: return "";
            }
        }

        public override bool NoError { get { return Error == Errors.none; } }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Each check runs only while no earlier one has failed, so Error names the first
            // failing rule: posto, then port, then licence.
            if (NoError && refPosto == 0) Error = Errors.PostoNull;
            if (NoError && !VerificaPorta()) Error = Errors.PortaNull;
            if (NoError && !ValidarLicenca()) Error = Errors.LicencaNull;

            return NoError;
        }

        /// <summary>
        /// Type codes in the first group need a non-empty Porta, and codes in the second group pass
        /// whatever the port. Any code not listed fails, so CanUpdate reports PortaNull for such a
        /// type even when a port is filled in. For example, 3001 with an empty port fails, while
        /// 2001 with an empty port passes.
        /// </summary>
        private bool VerificaPorta()
        {
            switch (TipoAsInt)
            {
                case 1001:
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1012:
                case 1014:
                case 1016:
                case 1019:
                case 3001:
                case 3002:
                case 3003:
                case 4001:
                case 4002:
                case 4003:
                case 5001:
                case 5002:
                case 7001:
                case 7002:
                case 7003:
                case 7004:
                case 7005:
                case 7006:
                case 8001:
                case 8002:
                case 8003:
                case 9001:
                    return !string.IsNullOrEmpty(Porta);

                case 1008:
                case 1009:
                case 1010:
                case 1011:
                case 1013:
                case 1015:
                case 1017:
                case 1018:
                case 2001:
                case 2002:
                case 2003:
                case 6001:
                case 9002:
                    return true;
            }

            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        public static PostoHardware GetByID(Sige3Database db, long ID)
        {
            PostoHardware res = new PostoHardware(db);
            // Returns null instead of an empty object when no row has that ID.
            if (!res.Select(ID)) res = null;
            return res;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoHardwareList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Only grooveCourierLocker devices are limited. Every other type passes this check.
        /// </summary>
        private bool ValidarLicenca()
        {
            switch (Tipo)
            {
                case HardwareTipos.grooveCourierLocker:
                    {
                        // Compares the licensed quantity with the number of grooveCourierLocker
                        // devices already stored across all postos.
                        int qtD = LicencaHardwareList.ValidarLicenca(Tipo);
                        PostoHardwareList qtM = new PostoHardwareList(Sige3AppBase.Database);
                        qtM.SelectAll();
                        qtM.RemoveAll(p => p.Tipo != HardwareTipos.grooveCourierLocker);
                        // With 3 licensed and 3 stored, a new device (ID 0) passes because 3 < 3
                        // is false, but with 4 stored it fails. A saved device (ID > 0) fails as
                        // soon as the stored count reaches the licensed count.
                        if ((qtD <= qtM.Count && this.ID > 0) || (qtD < qtM.Count && this.ID == 0))
                            return false;
                    }
                    return true;
            }
            return true;
        }

        public override long Insert()
        {
            // The device row is saved first, so the extra row is linked to the ID it was given.
            long res = base.Insert();
            // Assigning the ID here covers an extra row that was created while this device still
            // had ID 0.
            this.PostoHardwareExtra.refPostoHardware = this.ID;
            this.PostoHardwareExtra.UpdateOrInsert();
            return res;
        }
        public override bool Update()
        {
            // The extra row is written before the device row, using the ID the device already has.
            this.PostoHardwareExtra.UpdateOrInsert();
            return base.Update();
        }
    }

    /// <summary>
    /// Device collection. Indexes go by PostoHardwareID, and the category getters pick devices by
    /// type-code range.
    /// </summary>
    public class PostoHardwareList : corPostoHardwareList<PostoHardware>
    {
        public PostoHardwareList(Sige3Database db) : base(db)
        {
        }

        protected override PostoHardware CreateItem(Sige3Database database)
        {
            return new PostoHardware(database);
        }

        public PostoHardwareList Clone()
        {
            return (PostoHardwareList)MemberwiseClone();
        }
        public bool Contains(PostoHardware item)
        {
            return IndexOf(item) != -1;
        }
        public void SelectByPosto(Posto posto)
        {
            Clear();
            if (posto == null) return;
            // A null posto leaves the list empty instead of querying.
            SelectRowByPosto(posto.PostoID);
        }
        public static PostoHardware GetByPostoTipo(Posto posto, HardwareTipos tipo)
        {
            PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
            list.SelectByPosto(posto);
            // Returns the first device on the posto with exactly that type, or null when there is
            // none.
            return list.Find(Hard => Hard.Tipo == tipo);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Linear search that stops at the first matching PostoHardwareID, or returns -1.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].PostoHardwareID == ID)
                    index = i;
            return index;
        }
        public int IndexOf(PostoHardware item)
        {
            if (item == null) return -1;
            return IndexOfID(item.PostoHardwareID);
        }

        private int IndexOfTipo(int min, int max)
        {
            int index = -1;
            // Returns the first device whose type code lies in the inclusive range min..max, or
            // -1. The category getters below each pass their own block of codes.
            for (int i = 0; index == -1 && i < this.Count; i++)
                if (this[i].Tipo >= (HardwareTipos)min && this[i].Tipo <= (HardwareTipos)max)
                    index = i;
            return index;
        }

        private int IndexOfTipo(HardwareTipos tipo)
        {
            // Exact-type variant used by the static single-device helpers.
            for (int i = 0; i < this.Count; i++)
                if (this[i].Tipo == tipo)
                    return i;
            return -1;
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            // Builds a new untyped copy on every read.
            List<object> list = new List<object>();

            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }
        public PostoHardware GetCardReader()
        {
            int index = IndexOfTipo(1000, 2999);
            if (index == -1) return null;
            return this[index];
        }
        public PostoHardware GetDisplay()
        {
            int index = IndexOfTipo(3000, 3999);
            if (index == -1) return null;
            return this[index];
        }
        public PostoHardware GetMoedeiro()
        {
            int index = IndexOfTipo(4000, 4999);
            if (index == -1) return null;
            return this[index];
        }
        public PostoHardware GetNoteiro()
        {
            // Type 7004 takes precedence over the 5000–5999 range. For example, with a 5001 device
            // at index 0 and a 7004 device at index 2, index 2 is returned.
            int index = IndexOfTipo(7004, 7004);
            if (index != -1) return this[index];

            index = IndexOfTipo(5000, 5999);
            if (index == -1) return null;
            return this[index];
        }
        
        public PostoHardware GetGaveta()
        {
            int index = IndexOfTipo(6000, 6999);
            if (index == -1) return null;
            return this[index];
        }

        /// <summary>
        /// Any exception while loading or searching gives null, the same as finding no device. The
        /// next four helpers follow the same pattern for their own types.
        /// </summary>
        public static PostoHardware GetNewVision(Posto Posto)
        {
            try
            {
                PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
                list.SelectByPosto(Posto);
                int index = list.IndexOfTipo(HardwareTipos.moedeiro_brm_cns_azkom);
                if (index == -1) return null;
                return list[index];
            }
            catch { return null; }
        }
        public static PostoHardware GetCashLogy(Posto Posto)
        {
            try
            {
                PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
                list.SelectByPosto(Posto);
                int index = list.IndexOfTipo(HardwareTipos.noteiro_cashlogy_cineo);
                if (index == -1) return null;
                return list[index];
            }
            catch { return null; }            
        }
        public static PostoHardware GetCashDro(Posto Posto)
        {
            try
            {
                PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
                list.SelectByPosto(Posto);
                int index = list.IndexOfTipo(HardwareTipos.noteiro_cashdro);
                if (index == -1) return null;
                return list[index];
            }
            catch { return null; }  
        }

        public static PostoHardware GetTPA(Posto Posto)
        {
            try
            {
                PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
                list.SelectByPosto(Posto);
                int index = list.IndexOfTipo(HardwareTipos.tpa_padrao_idp4);
                if (index == -1) return null;
                return list[index];
            }
            catch { return null; }
        }
        public static PostoHardware GetTPAIngenico(Posto Posto)
        {
            try
            {
                PostoHardwareList list = new PostoHardwareList(Sige3AppBase.Database);
                list.SelectByPosto(Posto);
                int index = list.IndexOfTipo(HardwareTipos.tpa_ingenico_i5100);
                if (index == -1) return null;
                return list[index];
            }
            catch { return null; }
        }

        public static PostoHardwareList GetByPosto(Posto p)
        {
            PostoHardwareList res = new PostoHardwareList(Sige3AppBase.Database);
            res.SelectByPosto(p);
            return res;
        }

        /// <summary>
        /// Looks only at the posto in Sige3AppBase.Info.Computer. Returns true when any of its
        /// devices has one of the listed type codes, and false for an empty list.
        /// </summary>
        public static bool TemRF()
        {
            PostoHardwareList l = new PostoHardwareList(Sige3AppBase.Database);
            l.SelectByPosto(Sige3AppBase.Info.Computer);
            return l.Exists(p =>
            {
                switch (p.TipoAsInt)
                {
                    case 1002:
                    case 1003:
                    case 1004:
                    case 1005:
                    case 1006:
                    case 1007:
                    case 1008:
                    case 1009:
                    case 1012:
                    case 1013:
                    case 1019:
                        return true;
                }
                
                return false;
            });

        }
        public static bool TemMoneyReader()
        {
            PostoHardwareList l = new PostoHardwareList(Sige3AppBase.Database);
            l.SelectByPosto(Sige3AppBase.Info.Computer);
            // True when either GetMoedeiro or GetNoteiro finds a device on that posto.
            if (l.GetMoedeiro() != null || l.GetNoteiro() != null)
                return true;
            return false;
        }
        public static bool TemTPA()
        {
            // Each call runs its own query. The second query runs only when the first finds no
            // tpa_padrao_idp4 device.
            return GetTPA(Sige3AppBase.Info.Computer) != null || GetTPAIngenico(Sige3AppBase.Info.Computer) != null;
        }
    }
}
