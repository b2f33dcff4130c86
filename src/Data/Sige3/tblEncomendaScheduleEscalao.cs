/*
 * Defines an abstract database entity that stores a Preco and a NeedReuqrimento flag against the
 * two Int64 references refEncomendaScheduleProduto and refEscalao, with audit fields deleted, UPD,
 * PC and USR. Its persistence overrides describe the same seven columns in one fixed order:
 * FillProperties gives the names, FillTypes the types, and FillParametersInsert and
 * FillParametersUpdate the values. InitFromReader loads nine columns by position, adding ID and
 * UPD to those seven. On save, PC and USR come from the Database rather than from the fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using QuabeLor;
using System.Data;


namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblEncomendaScheduleEscalao : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Stays 0 until a setter or InitFromReader assigns it; only the update parameters send it.
        /// </summary>
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// A fixed placeholder far in the past until InitFromReader loads the stored value; neither
        /// parameter list sends UPD.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        /// <summary>
        /// _PC and _USR change only through their setters or InitFromReader; saves send
        /// Database.GetPC() and GetUSR() instead, so values set here are not written.
        /// </summary>
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Int64 _refEncomendaScheduleProduto = 0;
        private Int64 _refEscalao = 0;
        private Decimal _Preco = 0;
        private Boolean _NeedReuqrimento = false;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="Database"></param>
        public tblEncomendaScheduleEscalao(Sige3Database Database)
            : base(Database)
        {
        }


        public override Int64 ID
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
        /// Informação se o item está apagado. Para o utilizador nunca pode apagar um item.
        /// </summary>
        public override Deleteds deleted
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

        /// <summary>
        /// Ultima alteração
        /// </summary>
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

        /// <summary>
        /// Computador que efectuou a alteração.
        /// </summary>
        public virtual Int64 PC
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

        /// <summary>
        /// Utilizador que efectuou a alteração.
        /// </summary>
        public virtual Int64 USR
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

        public virtual Int64 refEncomendaScheduleProduto
        {
            get
            {
                return this._refEncomendaScheduleProduto;
            }
            set
            {
                this._refEncomendaScheduleProduto = value;
            }
        }

        public virtual Int64 refEscalao
        {
            get
            {
                return this._refEscalao;
            }
            set
            {
                this._refEscalao = value;
            }
        }

        public virtual Decimal Preco
        {
            get
            {
                return this._Preco;
            }
            set
            {
                this._Preco = value;
            }
        }

        public virtual Boolean NeedReuqrimento
        {
            get
            {
                return this._NeedReuqrimento;
            }
            set
            {
                this._NeedReuqrimento = value;
            }
        }





        #region DBEntityBase<Sige3Database> Members

        /// <summary>
        /// Preencher os parametros para insert
        /// </summary>
        /// <param name="Parameters"></param>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            // Values go in the order deleted, NeedReuqrimento, PC, Preco,
            // refEncomendaScheduleProduto, refEscalao, USR, which matches FillProperties and
            // FillTypes position by position; deleted is written as the enum's Int32 value.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add((Boolean)this._NeedReuqrimento);
            // Read from the Database at save time, so the PC property has no effect on what is
            // stored.
            Parameters.Add((Int64)this.Database.GetPC());
            Parameters.Add((Decimal)this._Preco);
            Parameters.Add((Int64)this._refEncomendaScheduleProduto);
            Parameters.Add((Int64)this._refEscalao);
            Parameters.Add((Int64)this.Database.GetUSR());

        }

        /// <summary>
        /// Preencher os parametros para o update
        /// </summary>
        /// <param name="Parameters"></param>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            // Same seven values in the same order as the insert list, so the two lists must change
            // together.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add((Boolean)this._NeedReuqrimento);
            Parameters.Add((Int64)this.Database.GetPC());
            Parameters.Add((Decimal)this._Preco);
            Parameters.Add((Int64)this._refEncomendaScheduleProduto);
            Parameters.Add((Int64)this._refEscalao);
            Parameters.Add((Int64)this.Database.GetUSR());
            // ID goes after the seven column values, making eight parameters, with the row's key
            // last.
            Parameters.Add((Int64)this.ID);

        }


        /// <summary>
        /// Preenchimento do objecto a partir do IDataReader
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override Boolean InitFromReader(IMioDataReader dr)
        {
            // Columns are read by ordinal, so the query must return exactly this order: deleted,
            // ID, NeedReuqrimento, PC, Preco, refEncomendaScheduleProduto, refEscalao, UPD, USR.
            // That is nine columns against the seven written. Moving or adding a column shifts
            // every later index.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._NeedReuqrimento = dr.GetBoolean(2);
            this._PC = dr.GetInt64(3);
            this._Preco = dr.GetDecimal(4);
            this._refEncomendaScheduleProduto = dr.GetInt64(5);
            this._refEscalao = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            // Returns true whatever was read; no value is checked.
            return true;
        }

        /// <summary>
        /// Preencher propriedades
        /// </summary>
        /// <param name="propriedades"></param>
        protected override void FillProperties(List<string> propriedades)
        {
            // ID and UPD are left out, matching the parameter lists, so this list has seven names
            // in the same order as the values.
            propriedades.Add("deleted");
            propriedades.Add("NeedReuqrimento");
            propriedades.Add("PC");
            propriedades.Add("Preco");
            propriedades.Add("refEncomendaScheduleProduto");
            propriedades.Add("refEscalao");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Preencher os tipos
        /// </summary>
        /// <param name="tipos"></param>
        protected override void FillTypes(List<Type> tipos)
        {
            // Int32 here matches the Int32 cast of deleted, and each later type sits at the same
            // index as its name in FillProperties.
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Decimal));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion
    }//Classe tblEncomendaScheduleEscalao
}//Namespace
