/*
 * Maps one row of face biometric data for a referenced utilizador onto a serializable entity tied
 * to Sige3Database, using the same layout as BioUtilizador. Writes go through three parallel
 * ten-slot lists: names from FillProperties, types from FillTypes, and values from
 * FillParametersInsert. FillParametersUpdate sends the same values plus ID. Reads go through
 * InitFromReader, which takes twelve columns by ordinal, so the stored procedures must return them
 * in that exact order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;

    [Serializable()]
    public abstract class BioUtilizadorFace : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Set from reader column 7; sent only by FillParametersUpdate, as its final slot.
        /// </summary>
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Read from column 10 but absent from every Fill list, so it is never written from here.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are overwritten only by reads; writes use Database.GetUSR() and
        /// Database.GetPC() instead.
        /// </summary>
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// Written through SetReference rather than as the raw Int64.
        /// </summary>
        private Int64 _refUtilizador = 0;
        private byte[] _FaceImageData = null;
        private byte[] _FaceTemplateData = null;
        private Int32 _FaceIndex = 0;
        private Int32 _FaceNumOfTemplates = 0;
        private Int32 _FaceFlag = 0;
        /// <summary>
        /// Stored separately from FaceImageData, with no length check against the array.
        /// </summary>
        private Int32 _FaceImageLen = 0;

        public BioUtilizadorFace(Sige3Database Database)
            : base(Database)
        {
        }

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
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
        public virtual Int64 refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }
        public virtual byte[] FaceImageData
        {
            get { return _FaceImageData; }
            set { _FaceImageData = value; }
        }
        public virtual byte[] FaceTemplateData
        {
            get { return _FaceTemplateData; }
            set { _FaceTemplateData = value; }
        }
        public virtual Int32 FaceIndex
        {
            get { return _FaceIndex; }
            set { _FaceIndex = value; }
        }
        public virtual Int32 FaceNumOfTemplates
        {
            get { return _FaceNumOfTemplates; }
            set { _FaceNumOfTemplates = value; }
        }
        public virtual Int32 FaceFlag
        {
            get { return _FaceFlag; }
            set { _FaceFlag = value; }
        }
        public virtual Int32 FaceImageLen
        {
            get { return _FaceImageLen; }
            set { _FaceImageLen = value; }
        }

        /// <summary>
        /// The order must match FillProperties and FillTypes slot by slot; for example, slots 2 and
        /// 6 are the two byte[] values.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Cast to Int32 to match the typeof(Int32) in slot 0 of FillTypes.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_FaceFlag);
            Parameters.Add(_FaceImageData);
            Parameters.Add(_FaceImageLen);
            Parameters.Add(_FaceIndex);
            Parameters.Add(_FaceNumOfTemplates);
            Parameters.Add(_FaceTemplateData);
            // Comes from the database object, not from _PC.
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// The same ten slots as insert, with ID appended as the eleventh; the name and type lists
        /// do not include it.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_FaceFlag);
            Parameters.Add(_FaceImageData);
            Parameters.Add(_FaceImageLen);
            Parameters.Add(_FaceIndex);
            Parameters.Add(_FaceNumOfTemplates);
            Parameters.Add(_FaceTemplateData);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads twelve columns by ordinal. ID at 7 and UPD at 10 sit between the parameter
        /// columns, which moves PC, refUtilizador and USR to 8, 9 and 11. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._FaceFlag = dr.GetInt32(1);
            this._FaceImageData = dr.GetBytes(2);
            this._FaceImageLen = dr.GetInt32(3);
            this._FaceIndex = dr.GetInt32(4);
            this._FaceNumOfTemplates = dr.GetInt32(5);
            this._FaceTemplateData = dr.GetBytes(6);
            this._ID = dr.GetInt64(7);
            this._PC = dr.GetInt64(8);
            this._refUtilizador = dr.GetInt64(9);
            this._UPD = dr.GetDateTime(10);
            this._USR = dr.GetInt64(11);
            return true;
        }

        /// <summary>
        /// The ten written names in slot order, without ID and UPD.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("FaceFlag");
            propriedades.Add("FaceImageData");
            propriedades.Add("FaceImageLen");
            propriedades.Add("FaceIndex");
            propriedades.Add("FaceNumOfTemplates");
            propriedades.Add("FaceTemplateData");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Int32 for deleted and the counters, byte[] for image and template data, and Int64 for
        /// PC, refUtilizador and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(byte[]));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(byte[]));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }
}
