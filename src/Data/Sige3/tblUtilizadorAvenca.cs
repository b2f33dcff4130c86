using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract record for one tblUtilizadorAvenca row. Four things must stay in step with the
    /// stored procedures: the insert parameter order, the update parameter order, the reader column
    /// ordinals, and the paired FillProperties/FillTypes lists. Adding or renaming a column means
    /// changing all of them together.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorAvenca : DBEntityBase<Sige3Database>
    {
        #region Construtores
        public tblUtilizadorAvenca(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Variáveis
        private System.Int64 _ID = (System.Int64)0;
        private Deleteds _deleted = (Deleteds)0;
        /// <summary>
        /// 1800-01-01 is the unset value for every date field. It lies inside the SQL Server
        /// datetime range, which starts at 1753-01-01. DateTime.MinValue (year 1) does not.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private System.Int64 _refUtilizador = (System.Int64)0;
        private System.Int64 _refProduto = (System.Int64)0;
        /// <summary>
        /// Starts as an empty string rather than null, so a new record gives a non-null Descricao
        /// until null is assigned.
        /// </summary>
        private System.String _Descricao = "";
        private System.DateTime _Inicio = new System.DateTime(1800, 1, 1);
        private System.DateTime _Fim = new System.DateTime(1800, 1, 1);
        private System.Boolean _FimActive = false;
        private System.Double _Quant = (System.Double)0;
        private System.Int64 _refAvencaPeriodicidade = (System.Int64)0;
        private System.Double _Desconto = (System.Double)0;
        private System.Int32 _Tipo = (Int32)0;
        /// <summary>
        /// Seven boolean flags, Dom to Sab, one per weekday. Each is stored in a tinyint column and
        /// travels as a separate positional value.
        /// </summary>
        private System.Boolean _Dom = false;
        private System.Boolean _Seg = false;
        private System.Boolean _Ter = false;
        private System.Boolean _Qua = false;
        private System.Boolean _Qui = false;
        private System.Boolean _Sex = false;
        private System.Boolean _Sab = false;
        private System.Boolean _UsaPrecoProprio = false;
        /// <summary>
        /// Held as decimal, unlike the double Desconto and Quant, so the price keeps exact cents.
        /// The column is decimal(9,2), which allows 7 digits before the point and 2 after, so the
        /// largest value is 9999999.99.
        /// </summary>
        private System.Decimal _PrecoProprio = 0;
        private System.Int64 _refAnoLectivo = (System.Int64)0;
        private System.Boolean _DescontoIrmaos = false;
        private System.Int64 _refTerceiro = (System.Int64)0;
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
            // Shares _ID with UtilizadorAvencaID, so assigning either one changes both.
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
        #region refProduto
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refProduto
        { 
			get 
			{ 
				return this._refProduto; 
			}
            set
            {
                this._refProduto = value;
            }			
        }
        #endregion
        #region Descricao
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : text<br />
        /// </summary>
        /// <value cref="System.String.```" />

        public virtual System.String Descricao
        { 
			get 
			{ 
				return this._Descricao; 
			}
            set
            {
                this._Descricao = value;
            }			
        }
        #endregion
        #region Inicio
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : datetime(8)<br />
        /// </summary>
        /// <value cref="System.DateTime.```" />

        public virtual System.DateTime Inicio
        { 
			get 
			{ 
				return this._Inicio; 
			}
            set
            {
                this._Inicio = value;
            }			
        }
        #endregion
        #region Fim
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : datetime(8)<br />
        /// </summary>
        /// <value cref="System.DateTime.```" />

        public virtual System.DateTime Fim
        { 
			get 
			{ 
				return this._Fim; 
			}
            set
            {
                this._Fim = value;
            }			
        }
        #endregion
        #region FimActive
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean FimActive
        { 
			get 
			{ 
				return this._FimActive; 
			}
            set
            {
                this._FimActive = value;
            }			
        }
        #endregion
        #region Quant
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : float(12)<br />
        /// </summary>
        /// <value cref="System.Double.```" />

        public virtual System.Double Quant
        { 
			get 
			{ 
				return this._Quant; 
			}
            set
            {
                this._Quant = value;
            }			
        }
        #endregion
        #region refAvencaPeriodicidade
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refAvencaPeriodicidade
        { 
			get 
			{ 
				return this._refAvencaPeriodicidade; 
			}
            set
            {
                this._refAvencaPeriodicidade = value;
            }			
        }
        #endregion
        #region Desconto
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : float(12)<br />
        /// </summary>
        /// <value cref="System.Double.```" />

        public virtual System.Double Desconto
        { 
			get 
			{ 
				return this._Desconto; 
			}
            set
            {
                this._Desconto = value;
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
        #region Dom
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Dom
        { 
			get 
			{ 
				return this._Dom; 
			}
            set
            {
                this._Dom = value;
            }			
        }
        #endregion
        #region Seg
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Seg
        { 
			get 
			{ 
				return this._Seg; 
			}
            set
            {
                this._Seg = value;
            }			
        }
        #endregion
        #region Ter
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Ter
        { 
			get 
			{ 
				return this._Ter; 
			}
            set
            {
                this._Ter = value;
            }			
        }
        #endregion
        #region Qua
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Qua
        { 
			get 
			{ 
				return this._Qua; 
			}
            set
            {
                this._Qua = value;
            }			
        }
        #endregion
        #region Qui
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Qui
        { 
			get 
			{ 
				return this._Qui; 
			}
            set
            {
                this._Qui = value;
            }			
        }
        #endregion
        #region Sex
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Sex
        { 
			get 
			{ 
				return this._Sex; 
			}
            set
            {
                this._Sex = value;
            }			
        }
        #endregion
        #region Sab
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean Sab
        { 
			get 
			{ 
				return this._Sab; 
			}
            set
            {
                this._Sab = value;
            }			
        }
        #endregion
        #region UsaPrecoProprio
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean UsaPrecoProprio
        { 
			get 
			{ 
				return this._UsaPrecoProprio; 
			}
            set
            {
                this._UsaPrecoProprio = value;
            }			
        }
        #endregion
        #region PrecoProprio
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : decimal(9,2) Unsigned<br />
        /// </summary>
        /// <value cref="System.Decimal.```" />

        public virtual System.Decimal PrecoProprio
        { 
			get 
			{ 
				return this._PrecoProprio; 
			}
            set
            {
                this._PrecoProprio = value;
            }			
        }
        #endregion
        #region refAnoLectivo
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refAnoLectivo
        { 
			get 
			{ 
				return this._refAnoLectivo; 
			}
            set
            {
                this._refAnoLectivo = value;
            }			
        }
        #endregion
        #region DescontoIrmaos
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : tinyint(3) Unsigned<br />
        /// </summary>
        /// <value cref="System.Boolean.```" />

        public virtual System.Boolean DescontoIrmaos
        { 
			get 
			{ 
				return this._DescontoIrmaos; 
			}
            set
            {
                this._DescontoIrmaos = value;
            }			
        }
        #endregion
        #region refTerceiro
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refTerceiro
        { 
			get 
			{ 
				return this._refTerceiro; 
			}
            set
            {
                this._refTerceiro = value;
            }			
        }
        #endregion

		#region UtilizadorAvencaID
        /// <summary>
        /// Igual a ID
        /// </summary>
        /// <value cref="System.Int64.```" />

        public System.Int64 UtilizadorAvencaID
        {
            // Alias of ID over the same _ID field. It is neither virtual nor an override, so a
            // subclass that overrides ID does not change what this returns.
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
            // Insert parameters follow the column names in alphabetical order, 25 values in all.
            // The procedure binds them by position, so an Add that is reordered, missing or extra
            // shifts every later value into the wrong column. The enum goes as its Int32 value,
            // and InitFromReader casts that same Int32 back.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Desconto);
            Parameters.Add(_DescontoIrmaos);
            Parameters.Add(_Descricao);
            Parameters.Add(_Dom);
            // Fim and Inicio go through GetValidDateTime. The other fields are added as they are
            // held.
            Parameters.Add(GetValidDateTime(_Fim));
            Parameters.Add(_FimActive);
            Parameters.Add(GetValidDateTime(_Inicio));
            // PC and USR are taken from the Database at save time, not from _PC and _USR. Values
            // assigned to those properties are never written; the fields are only filled by the
            // reader.
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_PrecoProprio);
            Parameters.Add(_Qua);
            Parameters.Add(_Quant);
            Parameters.Add(_Qui);
            Parameters.Add(_refAnoLectivo);
            // refAvencaPeriodicidade, refProduto and refUtilizador pass through SetReference.
            // refAnoLectivo and refTerceiro are added as plain Int64 values. Keep this in mind
            // when adding another reference column.
            Parameters.Add(this.SetReference(_refAvencaPeriodicidade));
            Parameters.Add(this.SetReference(_refProduto));
            Parameters.Add(_refTerceiro);
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(_Tipo);
            Parameters.Add(_UsaPrecoProprio);
            // UPD is not among the parameters. It only arrives through the reader.
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Preenche o vector com os parametros a serem utilizados no comandos de Actualização da Base de Dados
        /// </summary>
        /// <param name="Parameters">vector com os parametros a serem utilizados no comandos de actualização da Base de Dados</param> 
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            // The same 25 values in the same order as the insert list. The two lists must stay
            // identical, apart from the trailing ID.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_Desconto);
            Parameters.Add(_DescontoIrmaos);
            Parameters.Add(_Descricao);
            Parameters.Add(_Dom);
            Parameters.Add(GetValidDateTime(_Fim));
            Parameters.Add(_FimActive);
            Parameters.Add(GetValidDateTime(_Inicio));
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_PrecoProprio);
            Parameters.Add(_Qua);
            Parameters.Add(_Quant);
            Parameters.Add(_Qui);
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(this.SetReference(_refAvencaPeriodicidade));
            Parameters.Add(this.SetReference(_refProduto));
            Parameters.Add(_refTerceiro);
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(_Tipo);
            Parameters.Add(_UsaPrecoProprio);
            Parameters.Add(this.Database.GetUSR());
            // ID is the 26th and last value. It is the only thing the update sends that the insert
            // does not.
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
            // Reader ordinals follow the same alphabetical column order, 27 columns in all. UPD
            // sits at 23, between Tipo and UsaPrecoProprio, and ID is last at 26. A select
            // procedure that returns columns in any other order puts values into the wrong fields.
            _deleted = (Deleteds)dr.GetInt32(0);
            // The Int32 is cast straight to Deleteds. An enum cast does not check its value, so an
            // integer with no named member is kept as it is.
            _Desconto = dr.GetDouble(1);
            _DescontoIrmaos = dr.GetBoolean(2);
            _Descricao = dr.GetString(3);
            _Dom = dr.GetBoolean(4);
            _Fim = dr.GetDateTime(5);
            _FimActive = dr.GetBoolean(6);
            _Inicio = dr.GetDateTime(7);
            _PC = dr.GetInt64(8);
            _PrecoProprio = dr.GetDecimal(9);
            _Qua = dr.GetBoolean(10);
            _Quant = dr.GetDouble(11);
            _Qui = dr.GetBoolean(12);
            _refAnoLectivo = dr.GetInt64(13);
            _refAvencaPeriodicidade = dr.GetInt64(14);
            _refProduto = dr.GetInt64(15);
            _refTerceiro = dr.GetInt64(16);
            _refUtilizador = dr.GetInt64(17);
            _Sab = dr.GetBoolean(18);
            _Seg = dr.GetBoolean(19);
            _Sex = dr.GetBoolean(20);
            _Ter = dr.GetBoolean(21);
            _Tipo = dr.GetInt32(22);
            _UPD = dr.GetDateTime(23);
            _UsaPrecoProprio = dr.GetBoolean(24);
            _USR = dr.GetInt64(25);
            _ID = dr.GetInt64(26);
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
            // The 25 persisted names in parameter order. ID and UPD are not listed. FillTypes must
            // give the matching type at each index.
            propriedades.Add("deleted");
            propriedades.Add("Desconto");
            propriedades.Add("DescontoIrmaos");
            propriedades.Add("Descricao");
            propriedades.Add("Dom");
            propriedades.Add("Fim");
            propriedades.Add("FimActive");
            propriedades.Add("Inicio");
            propriedades.Add("PC");
            propriedades.Add("PrecoProprio");
            propriedades.Add("Qua");
            propriedades.Add("Quant");
            propriedades.Add("Qui");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refAvencaPeriodicidade");
            propriedades.Add("refProduto");
            propriedades.Add("refTerceiro");
            propriedades.Add("refUtilizador");
            propriedades.Add("Sab");
            propriedades.Add("Seg");
            propriedades.Add("Sex");
            propriedades.Add("Ter");
            propriedades.Add("Tipo");
            propriedades.Add("UsaPrecoProprio");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Preenche a Colecção de Propriedades com a lista de Tipos da entidade
        /// </summary>
        /// <param name="tipos">a colecção de propriedades de fora</param> 
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // One type per FillProperties name, index for index. For example, 0 deleted is int, 3
            // Descricao is string, 9 PrecoProprio is decimal, 22 Tipo is int and 24 USR is long.
            // Both lists hold 25 entries.
            tipos.Add(typeof(int));
            tipos.Add(typeof(double));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(double));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
        }
        #endregion

        #endregion
    }
}
