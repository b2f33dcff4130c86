/*
 * Describes one row that links a utilizador to a terminal, with an access profile reference and a
 * NivelAdmin value. FillProperties, FillTypes and both FillParameters methods form parallel
 * seven-slot lists, and InitFromReader copies nine columns back by ordinal. Unlike the face
 * entities, the three references are sent as raw Int64 values without SetReference. The ID is read
 * from the last column instead of its alphabetical position.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class BioUtilizadorAcessoTerminal : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Int64 _refTerminalID = 0;
        private Int64 _refUtilizadorID = 0;
        private Int64 _refPerfilAcessoID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Filled only from reader column 6 and never sent by the Fill methods.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        /// <summary>
        /// Reflects the read value only; the Fill methods send Database.GetUSR() and
        /// Database.GetPC() instead of _USR and _PC.
        /// </summary>
        private Int64 _PC = 0;
        private Int32 _NivelAdmin = 0;

        public BioUtilizadorAcessoTerminal(Sige3Database Database) : base(Database) { }

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// A second name for the same _ID backing value, so setting either property changes both.
        /// </summary>
        public Int64 UtilizadorAcessoTerminalID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual Int64 refTerminalID
        {
            get { return _refTerminalID; }
            set { _refTerminalID = value; }
        }
        public virtual Int64 refUtilizadorID
        {
            get { return _refUtilizadorID; }
            set { _refUtilizadorID = value; }
        }
        public virtual Int64 refPerfilAcessoID
        {
            get { return _refPerfilAcessoID; }
            set { _refPerfilAcessoID = value; }
        }
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }
        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }
        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual Int32 NivelAdmin
        {
            get { return _NivelAdmin; }
            set { _NivelAdmin = value; }
        }

        /// <summary>
        /// The seven slots are in alphabetical name order: deleted, NivelAdmin, PC,
        /// refPerfilAcessoID, refTerminalID, refUtilizadorID, USR. They must stay aligned with
        /// FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_NivelAdmin);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refPerfilAcessoID);
            Parameters.Add(_refTerminalID);
            Parameters.Add(_refUtilizadorID);
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Repeats the insert slots and appends ID as slot 7.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_NivelAdmin);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_refPerfilAcessoID);
            Parameters.Add(_refTerminalID);
            Parameters.Add(_refUtilizadorID);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals 0–5 follow the parameter order, UPD is at 6 and USR at 7. ID is read last at 8,
        /// so the procedure feeding this reader must return it as the final column.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._NivelAdmin = dr.GetInt32(1);
            this._PC = dr.GetInt64(2);
            this._refPerfilAcessoID = dr.GetInt64(3);
            this._refTerminalID = dr.GetInt64(4);
            this._refUtilizadorID = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            this._ID = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("NivelAdmin");
            propriedades.Add("PC");
            propriedades.Add("refPerfilAcessoID");
            propriedades.Add("refTerminalID");
            propriedades.Add("refUtilizadorID");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Slot 1 is Int32 for NivelAdmin; the three references, PC and USR are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }
}
