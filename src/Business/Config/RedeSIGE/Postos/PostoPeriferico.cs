/*
 * Describes a peripheral attached to a Posto as a pair of keys, refPosto and refPostoHardware,
 * with both the Posto and the PostoHardware loaded lazily and cached. IP, Port and Tipo are read
 * through the hardware record and fall back to fixed strings when it is missing, and HardComm
 * turns them into a communication object. PostoPerifericoList fills itself from stored rows, then
 * appends one unsaved PostoPeriferico for each PostoHardware entry whose NotLocal is false. The
 * type-specific selectors filter that result by ranges of Hardware.TipoAsInt, and static Get
 * helpers wrap them on either a given database or the shared application one.
 */
using System.Collections.Generic;

using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;

using QuabeLor.Comunications.Frames.Hardware;

using QuabeLor.Data.Sige3;
namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoPeriferico : corPostoPeriferico
    {
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region Constructors
        /// <summary>
        /// Both keys start at 0, so CanUpdate rejects the record until a Posto and a hardware entry
        /// have been assigned.
        /// </summary>
        public PostoPeriferico(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            this.refPosto = 0;
            this.refPostoHardware = 0;
        }
        #endregion

        #region Child Objects
        public Posto Posto
        {
            get { return GetPosto(); }
            set { SetPosto(value); }
        }
        /// <summary>
        /// Loads once per key and caches the result; a null result is not cached, so the lookup
        /// repeats on each read.
        /// </summary>
        private Posto GetPosto()
        {
            if (_posto!=null)
                return _posto;
            else
            {
                _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.GetByID(Database, refPosto);
                return _posto;
            }                
        }
        /// <summary>
        /// Only the key is kept: null becomes 0, otherwise value.PostoID. The refPosto setter then
        /// clears the cache.
        /// </summary>
        private void SetPosto(Posto value)
        {
            if (value==null)
                refPosto = 0;
            else
                refPosto = value.PostoID;
        }
        public override long refPosto {get{return base.refPosto;}
            set
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        /// <summary>
        /// Hardware cache; cleared whenever refPostoHardware is assigned.
        /// </summary>
        private PostoHardware _hardware;
        public PostoHardware Hardware
        {
            get { return GetHardware(); }
            set { SetHardware(value); }
        }
        private PostoHardware GetHardware()
        {
            if (_hardware!=null)
                return _hardware;
            else
            {
                _hardware = PostoHardware.GetByID(Database, refPostoHardware);
                return _hardware;
            }                
        }
        /// <summary>
        /// Stores value.PostoHardwareID, or 0 for null. The refPostoHardware setter discards the
        /// cached object, so the next read queries by the new key.
        /// </summary>
        private void SetHardware(PostoHardware value)
        {
            if (value==null)
                refPostoHardware = 0;
            else
                refPostoHardware = value.PostoHardwareID;
        }
        public override long refPostoHardware {get{return base.refPostoHardware;}
            set
            {
                base.refPostoHardware = value;
                _hardware = null;
            }
        }

        public string IP
        {
            get { return GetIP(); }
        }
        private string GetIP()
        {
            if (this.Hardware == null) return "0.0.0.0";
            if (this.Hardware.Posto == null) return "0.0.0.0";
            return this.Hardware.Posto.IP;
        }
        public string Port
        {
            get { return GetPort(); }
        }
        /// <summary>
        /// Port is taken as stored in the hardware record's Porta, with "0" when no hardware record
        /// resolves.
        /// </summary>
        private string GetPort()
        {
            if (this.Hardware == null) return "0";
            return this.Hardware.Porta;
        }
        public string Tipo
        {
            get { return GetTipo(); }
        }
        /// <summary>
        /// Returns TipoAsInt as decimal text, for example 3000 becomes "3000", or "0" without
        /// hardware.
        /// </summary>
        private string GetTipo()
        {
            if (this.Hardware == null) return "0";
            return this.Hardware.TipoAsInt.ToString();
        }
        /// <summary>
        /// Builds a new communication object on every read from the current IP and Port strings and
        /// the hardware's numeric type.
        /// </summary>
        public QuabeLor.Comunications.Frames.Hardware.Hardware HardComm
        {
            get
            {
                return QuabeLor.Comunications.Frames.Hardware.Hardware.Create(IP, Port, this.Hardware.TipoAsInt);
            }
        }

        public PostoPeriferico Clone()
        {
            return (PostoPeriferico)MemberwiseClone();
        }
        /// <summary>
        /// Unlike the sibling classes, identity here is PostoPerifericoID rather than ID.
        /// </summary>
        public bool Equals(PostoPeriferico obj)
        {
            if (obj == null)
                return false;
            else
                return (obj.PostoPerifericoID == PostoPerifericoID);
        }

        #endregion
        #region Errors
        public enum Errors
        {
            none, PostoNull, PostoHardwareNull
        }
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PostoNull:
                    return MioResources.O_posto_nao_pode_ser_vazio;
                case Errors.PostoHardwareNull:
                    return MioResources.O_hardware_nao_pode_ser_vazio;
            }
            return "";
        }
        public override bool NoError { get { return (Error == Errors.none); } }

        /// <summary>
        /// Checks run in order, and each runs only while no error has been set, so the first
        /// failure wins. With both keys 0, Error ends up as PostoNull, not PostoHardwareNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if ((NoError) && (refPosto == 0)) Error = Errors.PostoNull;
            if ((NoError) && (refPostoHardware == 0)) Error = Errors.PostoHardwareNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new PostoPerifericoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
    public class PostoPerifericoList : corPostoPerifericoList<PostoPeriferico>
    {
        public PostoPerifericoList(Sige3Database db) : base(db) { }
        protected override PostoPeriferico CreateItem(Sige3Database database)
        {
            return new PostoPeriferico(database);
        }

        #region Public Methods
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < Count; i++)
                res.Add(this[i]);
            return res;
        }

        public PostoPerifericoList Clone()
        {
            return (PostoPerifericoList)MemberwiseClone();
        }
        #endregion
        #region Statics
        public bool Contains(PostoPeriferico item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// The stored rows come first. Then one unsaved item per local hardware entry is appended,
        /// with its Posto and Hardware keys copied from that entry, so the list can mix stored rows
        /// with new records.
        /// </summary>
        public void SelectAll()
        {
            SelectRowAll1();
            var list = new PostoHardwareList(Database);
            list.SelectAll();
            for (int i = 0; i < list.Count; i++)
                if (!list[i].NotLocal)
                {
                    var item = new PostoPeriferico(Database);
                    item.Posto = list[i].Posto;
                    item.Hardware = list[i];
                    this.Add(item);
                }
        }
        /// <summary>
        /// Clearing first means repeated calls do not accumulate entries. A null posto leaves the
        /// list empty without querying.
        /// </summary>
        public void SelectByPosto(Posto posto)
        {
            this.Clear();
            if (posto == null)
                return;
            SelectRowByPosto(posto.PostoID);
            // Rows from SelectRowByPosto stay in the list; the loop adds a PostoPeriferico for
            // each local hardware entry of the posto.
            var list = new PostoHardwareList(Database);
            list.SelectByPosto(posto);
            for (int i = 0; i < list.Count; i++)
                if (!list[i].NotLocal)
                {
                    var item = new PostoPeriferico(Database);
                    item.Posto = list[i].Posto;
                    item.Hardware = list[i];
                    this.Add(item);
                }

        }
        /// <summary>
        /// Keeps entries whose Hardware.TipoAsInt is from 1000 to 2999; for example, 2500 stays and
        /// 3000 is removed. The loop runs backwards so that RemoveAt never shifts an index that has
        /// not been visited yet.
        /// </summary>
        public void SelectCardReaders(Posto posto)
        {
            SelectByPosto(posto);
            for (int i = this.Count-1; i >= 0; i--)
                if ((this[i].Hardware.TipoAsInt < 1000) || (this[i].Hardware.TipoAsInt >= 3000))
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Same filter as SelectCardReaders, keeping TipoAsInt from 3000 to 3999.
        /// </summary>
        private void SelectDisplays(Posto posto)
        {
            SelectByPosto(posto);
            for (int i = this.Count-1; i >= 0; i--)
                if ((this[i].Hardware.TipoAsInt < 3000) || (this[i].Hardware.TipoAsInt >= 4000))
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Keeps TipoAsInt from 4000 to 4999, removing backwards for the same index reason.
        /// </summary>
        private void SelectCoinReaders(Posto posto)
        {
            SelectByPosto(posto);
            for (int i = this.Count-1; i >= 0; i--)
                if ((this[i].Hardware.TipoAsInt < 4000) || (this[i].Hardware.TipoAsInt >= 5000))
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Keeps TipoAsInt from 5000 to 5999.
        /// </summary>
        private void SelectNoteReaders(Posto posto)
        {
            SelectByPosto(posto);
            for (int i = this.Count-1; i >= 0; i--)
                if ((this[i].Hardware.TipoAsInt < 5000) || (this[i].Hardware.TipoAsInt >= 6000))
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Keeps TipoAsInt from 6000 to 6999.
        /// </summary>
        private void SelectGavetas(Posto posto)
        {
            SelectByPosto(posto);
            for (int i = this.Count-1; i >= 0; i--)
                if ((this[i].Hardware.TipoAsInt < 6000) || (this[i].Hardware.TipoAsInt >= 7000))
                    this.RemoveAt(i);
        }
        /// <summary>
        /// Matches on PostoPerifericoID, scanning linearly and stopping at the first hit; returns
        /// -1 if absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; (i < Count) && (result == -1); i++)
                if (this[i].PostoPerifericoID == ID)
                    result = i;
            return result;
        }
        public int IndexOf(PostoPeriferico item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.PostoPerifericoID);
        }

        /// <summary>
        /// These single-argument overloads use the shared application database; the two-argument
        /// forms accept any database. Each call builds a new list.
        /// </summary>
        public static PostoPerifericoList GetCardReaders(Posto posto)
        {
            return GetCardReaders(QuabeLor.Sige3.Business.Sige3AppBase.Database, posto);
        }
        public static PostoPerifericoList GetCardReaders(Sige3Database db, Posto posto)
        {
            var list = new PostoPerifericoList(db);
            list.SelectCardReaders(posto);
            return list;
        }

        public static PostoPerifericoList GetDisplays(Posto posto)
        {
            return GetDisplays(QuabeLor.Sige3.Business.Sige3AppBase.Database, posto);
        }
        public static PostoPerifericoList GetDisplays(Sige3Database db, Posto posto)
        {
            var list = new PostoPerifericoList(db);
            list.SelectDisplays(posto);
            return list;
        }

        public static PostoPerifericoList GetCoinReaders(Posto posto)
        {
            return GetCoinReaders(QuabeLor.Sige3.Business.Sige3AppBase.Database, posto);
        }
        public static PostoPerifericoList GetCoinReaders(Sige3Database db, Posto posto)
        {
            var list = new PostoPerifericoList(db);
            list.SelectCoinReaders(posto);
            return list;
        }
        public static PostoPerifericoList GetNoteReaders(Posto posto)
        {
            return GetNoteReaders(QuabeLor.Sige3.Business.Sige3AppBase.Database, posto);
        }
        public static PostoPerifericoList GetNoteReaders(Sige3Database db, Posto posto)
        {
            var list = new PostoPerifericoList(db);
            list.SelectNoteReaders(posto);
            return list;
        }
        public static PostoPerifericoList GetGavetas(Posto posto)
        {
            return GetGavetas(QuabeLor.Sige3.Business.Sige3AppBase.Database, posto);
        }
        public static PostoPerifericoList GetGavetas(Sige3Database db, Posto posto)
        {
            var list = new PostoPerifericoList(db);
            list.SelectGavetas(posto);
            return list;
        }
        #endregion
    }
}
