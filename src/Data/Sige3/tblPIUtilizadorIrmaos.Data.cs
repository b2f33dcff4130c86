/* 

Button-generated, write all your code
between the #region and #endregion tags.
........................................
$Revision: 3.1.67.56 $
*/
namespace QuabeLor.Data.Sige3
{
    #region add namespaces and code here

    using System;
    using System.Collections.Generic;

    #endregion


    /// <summary>
    /// Link row between pre-enrolment applicants and their siblings. refPIUtilizadorBase points to
    /// the applicant. A sibling is referenced either in the main records through refUtilizador or
    /// among other applicants through refPIUtilizador.
    /// </summary>
    [Serializable()]
    public abstract class tblPIUtilizadorIrmaos
        : DBEntityBase<Sige3Database>
    {
        #region fields

        /// <remarks>
        /// Unique element identification
        /// </remarks>
        private long _ID = 0;
        
        /// <remarks>
        /// Deleted status
        /// </remarks>
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        
        /// <remarks>
        /// Date/Time of creation/update
        /// </remarks>
        private DateTime _UPD = new DateTime(1800,1,1);
        
        /// <remarks>
        /// Reference to the user, operator, or person who created/updated
        /// </remarks>
        private long _USR = 0;
        
        /// <remarks>
        /// Reference to the computer where the user was operating
        /// </remarks>
        private long _PC = 0;
        
        /// <remarks>
        /// Referencia para o individuo
        /// </remarks>
        private long _refPIUtilizadorBase = 0;
        
        /// <remarks>
        /// Referëncia para o irmão no Sige
        /// </remarks>
        private long _refUtilizador = 0;
        
        /// <remarks>
        /// Referencia para o irmão em pré inscrição
        /// </remarks>
        private long _refPIUtilizador = 0;

        #endregion
        #region constructor

        /// <summary>
        /// Initializes a new instance of the tblPIUtilizadorIrmaos class
        /// </summary>
        public tblPIUtilizadorIrmaos(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion
        #region public properties

        /// <remarks>
        /// Unique element identification
        /// </remarks>
        public override long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <summary>
        /// Lower-case alias sharing the same _ID field as ID. Setting either one changes both.
        /// </summary>
        public long id
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <remarks>
        /// Deleted status
        /// </remarks>
        public override QuabeLor.Data.Deleteds deleted
        {
            get
            {
                return this._deleted;
            }
            set
            {
                this._deleted = value;
            }
        }

        /// <remarks>
        /// Date/Time of creation/update
        /// </remarks>
        public virtual DateTime UPD
        {
            get
            {
                return this._UPD;
            }
            set
            {
                this._UPD = value;
            }
        }

        /// <remarks>
        /// Reference to the user, operator, or person who created/updated
        /// </remarks>
        public virtual long USR
        {
            get
            {
                return this._USR;
            }
            set
            {
                this._USR = value;
            }
        }

        /// <remarks>
        /// Reference to the computer where the user was operating
        /// </remarks>
        public virtual long PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                this._PC = value;
            }
        }

        /// <remarks>
        /// Referencia para o individuo
        /// </remarks>
        public virtual long refPIUtilizadorBase
        {
            get
            {
                return this._refPIUtilizadorBase;
            }
            set
            {
                this._refPIUtilizadorBase = value;
            }
        }

        /// <remarks>
        /// Referëncia para o irmão no Sige
        /// </remarks>
        public virtual long refUtilizador
        {
            get
            {
                return this._refUtilizador;
            }
            set
            {
                this._refUtilizador = value;
            }
        }

        /// <remarks>
        /// Referencia para o irmão em pré inscrição
        /// </remarks>
        public virtual long refPIUtilizador
        {
            get
            {
                return this._refPIUtilizador;
            }
            set
            {
                this._refPIUtilizador = value;
            }
        }

        #endregion
        #region FillParameters Insert/Update

        /// <summary>
        /// Six values in alphabetical column order, which must match FillProperties and FillTypes
        /// position by position. The three references go through SetReference, unlike the plain
        /// reference fields of tblPIUtilizador. PC and USR come from the database context, so the
        /// PC and USR properties are never written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(SetReference(_refPIUtilizadorBase));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Same six values and order as the insert, with the row ID appended last for the update
        /// procedure.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(SetReference(_refPIUtilizador));
            Parameters.Add(SetReference(_refPIUtilizadorBase));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }
        #endregion
        #region InitFromReader, FillProperties, FillTypes

        /// <summary>
        /// Eight columns by ordinal, in alphabetical order, with ID at 1 and UPD at 6. The select
        /// procedure's column order must match. UPD is only ever read.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refPIUtilizador = dr.GetInt64(3);
            this._refPIUtilizadorBase = dr.GetInt64(4);
            this._refUtilizador = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        /// <summary>
        /// Six names aligned with the parameter lists. ID and UPD are absent because they are not
        /// sent.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refPIUtilizador");
            propriedades.Add("refPIUtilizadorBase");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is an int, followed by five longs for PC, the three refs and USR, in the same
        /// order as FillProperties.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion
    }
}
