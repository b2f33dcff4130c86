/*
 * Holds one alert-occurrence row in memory and supplies its values, column names and types to the
 * DBEntityBase persistence routines. Insert and update send the same eight values in alphabetical
 * column order, and update adds the ID at the end. Reading fills all ten fields by column
 * position, in the same alphabetical order, and that includes ID and UPD. PC and USR are taken
 * from the database object at write time, not from the properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using QuabeLor;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblOcorrenciaAlerta : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0L;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// Dates start at a fixed placeholder value rather than DateTime.MinValue, and counters
        /// start at zero until a row is read.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private Int64 _PC = 0L;
        private Int64 _USR = 0L;
        private Int64 _refutilizador = 0L;
        private Int32 _Estado = 0;
        private System.DateTime _DataEstado = new System.DateTime(1800, 1, 1);
        private Int32 _OcorrenciasSeguidas = 0;
        private Int32 _OcorrenciasInterpoladas = 0;

        public tblOcorrenciaAlerta(Sige3Database Database) : base(Database)
        {
        }

        public override Int64 ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        public override QuabeLor.Data.Deleteds deleted
        {
            get { return this._deleted; }
            set { this._deleted = value; }
        }

        public virtual System.DateTime UPD
        {
            get { return this._UPD; }
            set { this._UPD = value; }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { this._PC = value; }
        }

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { this._USR = value; }
        }

        public virtual Int64 refutilizador
        {
            get { return this._refutilizador; }
            set { this._refutilizador = value; }
        }

        public virtual Int32 Estado
        {
            get { return this._Estado; }
            set { this._Estado = value; }
        }

        public virtual System.DateTime DataEstado
        {
            get { return this._DataEstado; }
            set { this._DataEstado = value; }
        }

        public virtual Int32 OcorrenciasSeguidas
        {
            get { return this._OcorrenciasSeguidas; }
            set { this._OcorrenciasSeguidas = value; }
        }

        public virtual Int32 OcorrenciasInterpoladas
        {
            get { return this._OcorrenciasInterpoladas; }
            set { this._OcorrenciasInterpoladas = value; }
        }

        #region DBEntityBase Members

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The nth value added here must match the nth name in FillProperties and the nth type
            // in FillTypes.
            Parameters.Add(GetValidDateTime(_DataEstado));
            // The enum is sent as its integer value, and InitFromReader casts the integer back to
            // Deleteds.
            Parameters.Add(Convert.ToInt32(this.deleted));
            Parameters.Add(this._Estado);
            Parameters.Add(this._OcorrenciasInterpoladas);
            Parameters.Add(this._OcorrenciasSeguidas);
            // PC and USR come from Database at write time, so values assigned to the PC and USR
            // properties are never written, and the properties are not updated by this call.
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this._refutilizador);
            Parameters.Add(this.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // These are the same eight values as in the insert, in the same order.
            Parameters.Add(GetValidDateTime(_DataEstado));
            Parameters.Add(Convert.ToInt32(this.deleted));
            Parameters.Add(this._Estado);
            Parameters.Add(this._OcorrenciasInterpoladas);
            Parameters.Add(this._OcorrenciasSeguidas);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this._refutilizador);
            Parameters.Add(this.Database.GetUSR());
            // ID comes last, after the eight column values, so the update list holds nine entries
            // against the insert's eight.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal, so the result set must return columns in this alphabetical order, with
        /// DataEstado at 0 through USR at 9. A reordered column would land in the wrong field or
        /// fail on its typed getter. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._DataEstado = dr.GetDateTime(0);
            this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
            this._Estado = dr.GetInt32(2);
            this._ID = dr.GetInt64(3);
            this._OcorrenciasInterpoladas = dr.GetInt32(4);
            this._OcorrenciasSeguidas = dr.GetInt32(5);
            this._PC = dr.GetInt64(6);
            this._refutilizador = dr.GetInt64(7);
            // UPD is only ever set here, because neither insert nor update sends it.
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
            return true;
        }

        /// <summary>
        /// ID and UPD are left out, which keeps this list parallel to the eight parameters.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataEstado");
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("OcorrenciasInterpoladas");
            propriedades.Add("OcorrenciasSeguidas");
            propriedades.Add("PC");
            propriedades.Add("refutilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is listed as Int32 because it is sent as its integer value.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion DBEntityBase Members	
    }
}
