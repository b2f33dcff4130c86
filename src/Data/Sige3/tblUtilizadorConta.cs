using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract record for one tblUtilizadorConta row. The insert and update parameter order, the
    /// reader ordinals and the paired metadata lists must all match the stored procedures. A column
    /// change touches every one of them.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorConta : DBEntityBase<Sige3Database>
    {
        #region Construtores
        public tblUtilizadorConta(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Variáveis
        private System.Int64 _ID = (System.Int64)0;
        private Deleteds _deleted = (Deleteds)0;
        /// <summary>
        /// 1800-01-01 is the unset value. It lies within the SQL Server datetime range, which
        /// begins at 1753-01-01.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private System.Int64 _refPlano = (System.Int64)0;
        private System.Int64 _refUtilizador = (System.Int64)0;
        private System.Int32  _Prioridade = (Int32)0;
        private System.Int32 _Tipo = (Int32)0;
        private System.Int32 _Estado = (Int32)0;
        #endregion
        #region Propriedades
        #region ID
        /// <summary>
        /// É a chave primária do registo da tabela na Base de Dados.
        /// Este valor é calculado pela Base de Dados quando há uma inserção e NÃO deve ser definida pelo programador.<br />
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public override System.Int64 ID
        {
            // Shares _ID with ContaUtilizadorID, so assigning either one changes both.
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        #endregion
        #region deleted
        /// <summary>
        /// Marca para Detecção de Estado da Entidade
        /// Tipo de Dados mapeado na Base de Dados : int(10) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        #endregion
        #region UPD
        /// <summary>
        /// Marca de Actualização da Informação da Entidade
        /// Tipo de Dados mapeado na Base de Dados : datetime(8)<br />
        /// </summary>
        /// <value cref="System.DateTime.```" />

        public virtual System.DateTime UPD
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
        #endregion
        #region USR
        /// <summary>
        /// Utilizador que efectuou a Última Alteração
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 USR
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
        #endregion
        #region PC
        /// <summary>
        /// Terminal (Post de Trabalho) que efectuou a Última Alteração
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 PC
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
        #endregion
        #region refPlano
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refPlano
        { 
			get 
			{ 
				return this._refPlano; 
			}
            set
            {
                this._refPlano = value;
            }			
        }
        #endregion
        #region refUtilizador
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refUtilizador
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
        #endregion
        #region Prioridade
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : int(10) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int32.```" />

        public virtual System.Int32 Prioridade
        { 
			get 
			{ 
				return this._Prioridade; 
			}
            set
            {
                this._Prioridade = value;
            }			
        }
        #endregion
        #region Tipo
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : int(10) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int32.```" />

        public virtual System.Int32 Tipo
        { 
			get 
			{ 
				return this._Tipo; 
			}
            set
            {
                this._Tipo = value;
            }			
        }
        #endregion
        #region Estado
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : int(10) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int32.```" />

        public virtual System.Int32 Estado
        { 
			get 
			{ 
				return this._Estado; 
			}
            set
            {
                this._Estado = value;
            }			
        }
        #endregion

		#region ContaUtilizadorID
        /// <summary>
        /// Igual a ID
        /// </summary>
        /// <value cref="System.Int64.```" />

        public System.Int64 ContaUtilizadorID
        {
            // Alias of ID over the same field. It is not virtual, so an override of ID does not
            // reach it.
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        #endregion
        #endregion

        #region Métodos Internos

        #region TypesHandling and Mapping
        /// <summary>
        /// Preenche o vector com os parametros a serem utilizados no comandos de actualização da Base de Dados
        /// </summary>
        /// <param name="Parameters">vector com os parametros a serem utilizados no comandos de actualização da Base de Dados</param> 
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            // Eight values in alphabetical column order: deleted, Estado, PC, Prioridade,
            // refPlano, refUtilizador, Tipo, USR. They bind by position, so a reordered or missing
            // Add shifts every later column. The enum is sent as its Int32 value.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Estado);
            // PC and USR come from the Database at save time. The _PC and _USR fields are only
            // filled by the reader and are never sent.
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Prioridade);
            // Both references pass through SetReference. Estado, Prioridade and Tipo are added as
            // they are held.
            Parameters.Add(this.SetReference(_refPlano));
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Preenche o vector com os parametros a serem utilizados no comandos de Actualização da Base de Dados
        /// </summary>
        /// <param name="Parameters">vector com os parametros a serem utilizados no comandos de actualização da Base de Dados</param> 
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            // The same eight values as the insert list, in the same order.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Estado);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Prioridade);
            Parameters.Add(this.SetReference(_refPlano));
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
            // ID is the ninth and final value. It is the only difference from the insert list.
            Parameters.Add(this.ID);
        }
        #endregion
        #region DataReader Handling
        /// <summary>
        ///   Método que preenche a entidade com os dados provenientes de uma Fonte de Dados<br />
        /// </summary>
        /// <param name="dr">Fonte de Dados</param>

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // In this class ID is ordinal 0, and the remaining columns follow alphabetically with
            // UPD at 8. tblUtilizadorAvenca puts ID last instead, so check each select procedure's
            // column order against its own class.
            _ID = dr.GetInt64(0);
            // Cast from Int32 without a range check. Any integer is kept, even one with no named
            // Deleteds member.
            _deleted = (Deleteds)dr.GetInt32(1);
            _Estado = dr.GetInt32(2);
            _PC = dr.GetInt64(3);
            _Prioridade = dr.GetInt32(4);
            _refPlano = dr.GetInt64(5);
            _refUtilizador = dr.GetInt64(6);
            _Tipo = dr.GetInt32(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);
            return true;
        }
        #endregion
        #region Metadata
        /// <summary>
        /// Preenche a Colecção de Propriedades com a lista de propriedades da entidade
        /// </summary>
        /// <param name="propriedades">a colecção de propriedades de fora</param> 
        protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
        {
            // Eight persisted names. ID and UPD are not listed. FillTypes pairs with this list by
            // index.
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("PC");
            propriedades.Add("Prioridade");
            propriedades.Add("refPlano");
            propriedades.Add("refUtilizador");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Preenche a Colecção de Propriedades com a lista de Tipos da entidade
        /// </summary>
        /// <param name="tipos">a colecção de propriedades de fora</param> 
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // Index for index with FillProperties: deleted int, Estado int, PC long, Prioridade
            // int, refPlano long, refUtilizador long, Tipo int, USR long.
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
        #endregion

        #endregion
    }
}
