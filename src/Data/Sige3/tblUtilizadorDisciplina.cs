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
    /// Abstract record that links a user to a subject through refUtilizador and refDisciplina. The
    /// parameter order, reader ordinals and metadata lists must all match the stored procedures.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorDisciplina : DBEntityBase<Sige3Database>
    {
        #region Construtores
        public tblUtilizadorDisciplina(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
        #region Variáveis
        /// <summary>
        /// Field declaration order differs from the column order used below. Only the order in the
        /// Fill and Init methods matters to the database.
        /// </summary>
        private System.Int64 _ID = (System.Int64)0;
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private Deleteds _deleted = (Deleteds)0;
        /// <summary>
        /// 1800-01-01 is the unset value. It lies within the SQL Server datetime range, which
        /// begins at 1753-01-01.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _refUtilizador = (System.Int64)0;
        private System.Int64 _refDisciplina = (System.Int64)0;
        /// <summary>
        /// Starts as an empty string rather than null, so a new record gives a non-null ExternalID.
        /// </summary>
        private System.String _ExternalID = "";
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
            get
            {
                // ID is computed by the database on insert and is only sent back, as the last
                // update value.
                return _ID;
            }
            set
            {
                _ID = value;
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
        #region refDisciplina
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : bigint(19) Unsigned<br />
        /// </summary>
        /// <value cref="System.Int64.```" />

        public virtual System.Int64 refDisciplina
        { 
			get 
			{ 
				return this._refDisciplina; 
			}
            set
            {
                this._refDisciplina = value;
            }			
        }
        #endregion
        #region ExternalID
        /// <summary>
        /// 
        /// Tipo de Dados mapeado na Base de Dados : text<br />
        /// </summary>
        /// <value cref="System.String.```" />

        public virtual System.String ExternalID
        { 
			get 
			{ 
				return this._ExternalID; 
			}
            set
            {
                this._ExternalID = value;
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
            // Six values in alphabetical column order: deleted, ExternalID, PC, refDisciplina,
            // refUtilizador, USR. They bind by position. The enum goes as its Int32 value.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_ExternalID);
            // PC and USR come from the Database at save time. The _PC and _USR fields are only
            // filled by the reader.
            Parameters.Add(this.Database.GetPC());
            // Both references pass through SetReference. ExternalID is added as held.
            Parameters.Add(this.SetReference(_refDisciplina));
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(this.Database.GetUSR());
        }
        /// <summary>
        /// Preenche o vector com os parametros a serem utilizados no comandos de Actualização da Base de Dados
        /// </summary>
        /// <param name="Parameters">vector com os parametros a serem utilizados no comandos de actualização da Base de Dados</param> 
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            // The same six values as the insert list, in the same order.
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(_ExternalID);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(_refDisciplina));
            Parameters.Add(this.SetReference(_refUtilizador));
            Parameters.Add(this.Database.GetUSR());
            // ID is the seventh and last value. It is the only difference from the insert list.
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
            // Ordinals here are fully alphabetical, so ID sits at 2, between ExternalID and PC,
            // and UPD is at 6. This differs from tblUtilizadorAvenca (ID last) and
            // tblUtilizadorConta (ID first).
            _deleted = (Deleteds)dr.GetInt32(0);
            _ExternalID = dr.GetString(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refDisciplina = dr.GetInt64(4);
            _refUtilizador = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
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
            // Six persisted names. ID and UPD are not listed. FillTypes pairs with this list by
            // index.
            propriedades.Add("deleted");
            propriedades.Add("ExternalID");
            propriedades.Add("PC");
            propriedades.Add("refDisciplina");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Preenche a Colecção de Propriedades com a lista de Tipos da entidade
        /// </summary>
        /// <param name="tipos">a colecção de propriedades de fora</param> 
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // deleted int, ExternalID string, then four longs for PC, refDisciplina, refUtilizador
            // and USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
        #endregion

        #endregion
    }
}
