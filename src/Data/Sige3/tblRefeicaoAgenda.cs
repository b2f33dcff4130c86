/*
 * Maps one tblRefeicaoAgenda record between its fields and positional stored-procedure values. The
 * record holds references, an Inicio and Fim pair of dates, and seven day flags from Seg to Dom.
 * It also has five text slots (Sopa, Prato1, Prato2, Sobremesa, Outros), each with a KCal integer
 * and a refEmenta reference, plus LimitarMarcacao, NumeroMarcacoes, Ativo and Fechada. Writes send
 * 38 values in alphabetical field order, and an update appends ID. The reader takes 40 columns in
 * that order, with ID and UPD placed alphabetically. FillProperties and FillTypes describe the 38
 * written values index for index, so a new column must go at the same position in all five
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblRefeicaoAgenda : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
    {
        #region Private Variables
        private System.Int64 _ID = (System.Int64)0;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// Every Boolean field, Ativo included, is written as byte 1 or 0 but read back with
        /// GetBoolean.
        /// </summary>
        private System.Boolean _Ativo = false;
        /// <summary>
        /// UPD is only loaded from reader column 38 and is never among the written values.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private System.Int64 _refProduto = (System.Int64)0;
        private System.Int64 _refPeriodo = (System.Int64)0;
        private System.Int64 _refRefeitorio = (System.Int64)0;
        /// <summary>
        /// Inicio and Fim start at a fixed early default date. On save they pass through
        /// GetValidDateTime rather than going out raw.
        /// </summary>
        private System.DateTime _Inicio = new System.DateTime(1800, 1, 1);
        private System.DateTime _Fim = new System.DateTime(1800, 1, 1);
        /// <summary>
        /// The seven day flags are independent Booleans, each written and read on its own.
        /// </summary>
        private System.Boolean _Seg = false;
        private System.Boolean _Ter = false;
        private System.Boolean _Qua = false;
        private System.Boolean _Qui = false;
        private System.Boolean _Sex = false;
        private System.Boolean _Sab = false;
        private System.Boolean _Dom = false;
        private System.Boolean _Fechada = false;
        private System.Int64 _refRefeicaoRegra = (System.Int64)0;
        private System.String _Sopa = "";
        private System.String _Prato1 = "";
        private System.String _Prato2 = "";
        private System.String _Sobremesa = "";
        private System.String _Outros = "";
        /// <summary>
        /// LimitarMarcacao and NumeroMarcacoes are stored side by side. Nothing in this class links
        /// the count to the flag.
        /// </summary>
        private System.Boolean _LimitarMarcacao = false;
        private System.Int32 _NumeroMarcacoes = (System.Int32)0;
        /// <summary>
        /// The KCal counts are Int32 and default to 0, so an unfilled slot saves 0.
        /// </summary>
        private System.Int32 _KCalSopa = (System.Int32)0;
        private System.Int32 _KCalPrato1 = (System.Int32)0;
        private System.Int32 _KCalPrato2 = (System.Int32)0;
        private System.Int32 _KCalSobremesa = (System.Int32)0;
        private System.Int32 _KCalOutros = (System.Int32)0;
        /// <summary>
        /// The refEmenta references are written raw, not through SetReference like refProduto or
        /// refRefeitorio.
        /// </summary>
        private System.Int64 _refEmentaSopa = (System.Int64)0;
        private System.Int64 _refEmentaPrato1 = (System.Int64)0;
        private System.Int64 _refEmentaPrato2 = (System.Int64)0;
        private System.Int64 _refEmentaSobremesa = (System.Int64)0;
        private System.Int64 _refEmentaOutros = (System.Int64)0;
        /// <summary>
        /// ExternalID defaults to an empty string and is sent at index 3 of both parameter lists.
        /// </summary>
        private System.String _ExternalID = "";
        /// <summary>
        /// refEntidade and refEstabelecimento are written through SetReference, unlike refPeriodo,
        /// which sits between them in the list.
        /// </summary>
        private System.Int64 _refEntidade = (System.Int64)0;
        private System.Int64 _refEstabelecimento = (System.Int64)0;
        #endregion

        #region Constructor
        public tblRefeicaoAgenda(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties

        public override System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public override QuabeLor.Data.Deleteds deleted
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

        public virtual System.Boolean Ativo
        {
            get
            {
                return _Ativo;
            }
            set
            {
                _Ativo = value;
            }
        }

        public virtual System.DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }

        public virtual System.Int64 USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }

        public virtual System.Int64 PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }

        public virtual System.Int64 refProduto
        {
            get
            {
                return _refProduto;
            }
            set
            {
                _refProduto = value;
            }
        }

        public virtual System.Int64 refPeriodo
        {
            get
            {
                return _refPeriodo;
            }
            set
            {
                _refPeriodo = value;
            }
        }

        public virtual System.Int64 refRefeitorio
        {
            get
            {
                return _refRefeitorio;
            }
            set
            {
                _refRefeitorio = value;
            }
        }

        public virtual System.DateTime Inicio
        {
            get
            {
                return _Inicio;
            }
            set
            {
                _Inicio = value;
            }
        }

        public virtual System.DateTime Fim
        {
            get
            {
                return _Fim;
            }
            set
            {
                _Fim = value;
            }
        }

        public virtual System.Boolean Seg
        {
            get
            {
                return _Seg;
            }
            set
            {
                _Seg = value;
            }
        }

        public virtual System.Boolean Ter
        {
            get
            {
                return _Ter;
            }
            set
            {
                _Ter = value;
            }
        }

        public virtual System.Boolean Qua
        {
            get
            {
                return _Qua;
            }
            set
            {
                _Qua = value;
            }
        }

        public virtual System.Boolean Qui
        {
            get
            {
                return _Qui;
            }
            set
            {
                _Qui = value;
            }
        }

        public virtual System.Boolean Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                _Sex = value;
            }
        }

        public virtual System.Boolean Sab
        {
            get
            {
                return _Sab;
            }
            set
            {
                _Sab = value;
            }
        }

        public virtual System.Boolean Dom
        {
            get
            {
                return _Dom;
            }
            set
            {
                _Dom = value;
            }
        }

        public virtual System.Boolean Fechada
        {
            get
            {
                return _Fechada;
            }
            set
            {
                _Fechada = value;
            }
        }

        public virtual System.Int64 refRefeicaoRegra
        {
            get
            {
                return _refRefeicaoRegra;
            }
            set
            {
                _refRefeicaoRegra = value;
            }
        }

        public virtual System.String Sopa
        {
            get
            {
                return _Sopa;
            }
            set
            {
                _Sopa = value;
            }
        }

        public virtual System.String Prato1
        {
            get
            {
                return _Prato1;
            }
            set
            {
                _Prato1 = value;
            }
        }

        public virtual System.String Prato2
        {
            get
            {
                return _Prato2;
            }
            set
            {
                _Prato2 = value;
            }
        }

        public virtual System.String Sobremesa
        {
            get
            {
                return _Sobremesa;
            }
            set
            {
                _Sobremesa = value;
            }
        }

        public virtual System.String Outros
        {
            get
            {
                return _Outros;
            }
            set
            {
                _Outros = value;
            }
        }

        public virtual System.Boolean LimitarMarcacao
        {
            get
            {
                return _LimitarMarcacao;
            }
            set
            {
                _LimitarMarcacao = value;
            }
        }

        public virtual System.Int32 NumeroMarcacoes
        {
            get
            {
                return _NumeroMarcacoes;
            }
            set
            {
                _NumeroMarcacoes = value;
            }
        }

        public virtual System.Int32 KCalSopa
        {
            get
            {
                return _KCalSopa;
            }
            set
            {
                _KCalSopa = value;
            }
        }

        public virtual System.Int32 KCalPrato1
        {
            get
            {
                return _KCalPrato1;
            }
            set
            {
                _KCalPrato1 = value;
            }
        }

        public virtual System.Int32 KCalPrato2
        {
            get
            {
                return _KCalPrato2;
            }
            set
            {
                _KCalPrato2 = value;
            }
        }

        public virtual System.Int32 KCalSobremesa
        {
            get
            {
                return _KCalSobremesa;
            }
            set
            {
                _KCalSobremesa = value;
            }
        }

        public virtual System.Int32 KCalOutros
        {
            get
            {
                return _KCalOutros;
            }
            set
            {
                _KCalOutros = value;
            }
        }

        public virtual System.Int64 refEmentaSopa
        {
            get
            {
                return _refEmentaSopa;
            }
            set
            {
                _refEmentaSopa = value;
            }
        }

        public virtual System.Int64 refEmentaPrato1
        {
            get
            {
                return _refEmentaPrato1;
            }
            set
            {
                _refEmentaPrato1 = value;
            }
        }

        public virtual System.Int64 refEmentaPrato2
        {
            get
            {
                return _refEmentaPrato2;
            }
            set
            {
                _refEmentaPrato2 = value;
            }
        }

        public virtual System.Int64 refEmentaSobremesa
        {
            get
            {
                return _refEmentaSobremesa;
            }
            set
            {
                _refEmentaSobremesa = value;
            }
        }

        public virtual System.Int64 refEmentaOutros
        {
            get
            {
                return _refEmentaOutros;
            }
            set
            {
                _refEmentaOutros = value;
            }
        }

        public virtual System.String ExternalID
        {
            get
            {
                return _ExternalID;
            }
            set
            {
                _ExternalID = value;
            }
        }

        public virtual System.Int64 refEntidade
        {
            get
            {
                return _refEntidade;
            }
            set
            {
                _refEntidade = value;
            }
        }

        public virtual System.Int64 refEstabelecimento
        {
            get
            {
                return _refEstabelecimento;
            }
            set
            {
                _refEstabelecimento = value;
            }
        }

        #endregion

        #region Save, InitFromReader

        /// <summary>
        /// Produces 38 values in the same order as FillProperties. Ativo comes first because it
        /// sorts before deleted, and Fim sits before Inicio at indices 5 and 6, matching the two
        /// DateTime entries in FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<System.Object> Parameters)
        {
			// The flag becomes a byte here; the same conversion applies to Dom, Fechada,
			// LimitarMarcacao and each other day flag.
			Parameters.Add(this._Ativo==true?(byte)1:(byte)0);
			Parameters.Add(this.deleted);
			Parameters.Add(this._Dom==true?(byte)1:(byte)0);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this._Fechada==true?(byte)1:(byte)0);
			// Both dates go through GetValidDateTime before being added, with Fim first because of
			// the alphabetical ordering.
			Parameters.Add(this.GetValidDateTime(this._Fim));
			Parameters.Add(this.GetValidDateTime(this._Inicio));
			Parameters.Add(this._KCalOutros);
			Parameters.Add(this._KCalPrato1);
			Parameters.Add(this._KCalPrato2);
			Parameters.Add(this._KCalSobremesa);
			Parameters.Add(this._KCalSopa);
			Parameters.Add(this._LimitarMarcacao==true?(byte)1:(byte)0);
			Parameters.Add(this._NumeroMarcacoes);
			Parameters.Add(this._Outros);
			// PC is taken from the Database at save time, not from the _PC field loaded from a
			// row.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Prato1);
			Parameters.Add(this._Prato2);
			Parameters.Add(this._Qua==true?(byte)1:(byte)0);
			Parameters.Add(this._Qui==true?(byte)1:(byte)0);
			// The five refEmenta values, at indices 20 to 24, are added directly without
			// SetReference.
			Parameters.Add(this._refEmentaOutros);
			Parameters.Add(this._refEmentaPrato1);
			Parameters.Add(this._refEmentaPrato2);
			Parameters.Add(this._refEmentaSobremesa);
			Parameters.Add(this._refEmentaSopa);
			// SetReference wraps five references: refEntidade, refEstabelecimento, refProduto,
			// refRefeicaoRegra and refRefeitorio. refPeriodo, the single raw value among them, is
			// at index 27.
			Parameters.Add(this.SetReference(this._refEntidade));
			Parameters.Add(this.SetReference(this._refEstabelecimento));
			Parameters.Add(this._refPeriodo);
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refRefeicaoRegra));
			Parameters.Add(this.SetReference(this._refRefeitorio));
			// Because of the alphabetical order, the day flags are not in week order. Dom is at
			// index 2, Qua at 18, Qui at 19, Sab at 31, Seg at 32, Sex at 33 and Ter at 36.
			Parameters.Add(this._Sab==true?(byte)1:(byte)0);
			Parameters.Add(this._Seg==true?(byte)1:(byte)0);
			Parameters.Add(this._Sex==true?(byte)1:(byte)0);
			Parameters.Add(this._Sobremesa);
			Parameters.Add(this._Sopa);
			Parameters.Add(this._Ter==true?(byte)1:(byte)0);
			// USR is the last data value, at index 37, and comes from Database.GetUSR().
			Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Mirrors the 38 insert values exactly and then adds ID at index 38. Changing one list
        /// without the other shifts every later position.
        /// </summary>
        protected override void FillParametersUpdate(List<System.Object> Parameters)
        {
			Parameters.Add(this._Ativo==true?(byte)1:(byte)0);
			Parameters.Add(this.deleted);
			Parameters.Add(this._Dom==true?(byte)1:(byte)0);
			Parameters.Add(this._ExternalID);
			Parameters.Add(this._Fechada==true?(byte)1:(byte)0);
			Parameters.Add(this.GetValidDateTime(this._Fim));
			Parameters.Add(this.GetValidDateTime(this._Inicio));
			Parameters.Add(this._KCalOutros);
			Parameters.Add(this._KCalPrato1);
			Parameters.Add(this._KCalPrato2);
			Parameters.Add(this._KCalSobremesa);
			Parameters.Add(this._KCalSopa);
			Parameters.Add(this._LimitarMarcacao==true?(byte)1:(byte)0);
			Parameters.Add(this._NumeroMarcacoes);
			Parameters.Add(this._Outros);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Prato1);
			Parameters.Add(this._Prato2);
			Parameters.Add(this._Qua==true?(byte)1:(byte)0);
			Parameters.Add(this._Qui==true?(byte)1:(byte)0);
			Parameters.Add(this._refEmentaOutros);
			Parameters.Add(this._refEmentaPrato1);
			Parameters.Add(this._refEmentaPrato2);
			Parameters.Add(this._refEmentaSobremesa);
			Parameters.Add(this._refEmentaSopa);
			Parameters.Add(this.SetReference(this._refEntidade));
			Parameters.Add(this.SetReference(this._refEstabelecimento));
			Parameters.Add(this._refPeriodo);
			Parameters.Add(this.SetReference(this._refProduto));
			Parameters.Add(this.SetReference(this._refRefeicaoRegra));
			Parameters.Add(this.SetReference(this._refRefeitorio));
			Parameters.Add(this._Sab==true?(byte)1:(byte)0);
			Parameters.Add(this._Seg==true?(byte)1:(byte)0);
			Parameters.Add(this._Sex==true?(byte)1:(byte)0);
			Parameters.Add(this._Sobremesa);
			Parameters.Add(this._Sopa);
			Parameters.Add(this._Ter==true?(byte)1:(byte)0);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 40 columns by ordinal. ID sits at column 6, between Fim and Inicio, and UPD at
        /// column 38, so every written field from Inicio onward lands one column later than its
        /// parameter index. For example, Ter is parameter 36 but column 37.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._Ativo = dr.GetBoolean(0);
			// The integer column is cast straight to Deleteds, so any stored integer is accepted.
			this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			this._Dom = dr.GetBoolean(2);
			this._ExternalID = dr.GetString(3);
			this._Fechada = dr.GetBoolean(4);
			// Dates are taken as stored, with no counterpart to the GetValidDateTime call used
			// when writing.
			this._Fim = dr.GetDateTime(5);
			// Column 6 holds ID, which is why Inicio is read from column 7 rather than 6.
			this._ID = dr.GetInt64(6);
			this._Inicio = dr.GetDateTime(7);
			this._KCalOutros = dr.GetInt32(8);
			this._KCalPrato1 = dr.GetInt32(9);
			this._KCalPrato2 = dr.GetInt32(10);
			this._KCalSobremesa = dr.GetInt32(11);
			this._KCalSopa = dr.GetInt32(12);
			this._LimitarMarcacao = dr.GetBoolean(13);
			this._NumeroMarcacoes = dr.GetInt32(14);
			this._Outros = dr.GetString(15);
			this._PC = dr.GetInt64(16);
			this._Prato1 = dr.GetString(17);
			this._Prato2 = dr.GetString(18);
			this._Qua = dr.GetBoolean(19);
			this._Qui = dr.GetBoolean(20);
			this._refEmentaOutros = dr.GetInt64(21);
			this._refEmentaPrato1 = dr.GetInt64(22);
			this._refEmentaPrato2 = dr.GetInt64(23);
			this._refEmentaSobremesa = dr.GetInt64(24);
			this._refEmentaSopa = dr.GetInt64(25);
			this._refEntidade = dr.GetInt64(26);
			this._refEstabelecimento = dr.GetInt64(27);
			this._refPeriodo = dr.GetInt64(28);
			this._refProduto = dr.GetInt64(29);
			this._refRefeicaoRegra = dr.GetInt64(30);
			this._refRefeitorio = dr.GetInt64(31);
			this._Sab = dr.GetBoolean(32);
			this._Seg = dr.GetBoolean(33);
			this._Sex = dr.GetBoolean(34);
			this._Sobremesa = dr.GetString(35);
			this._Sopa = dr.GetString(36);
			this._Ter = dr.GetBoolean(37);
			this._UPD = dr.GetDateTime(38);
			this._USR = dr.GetInt64(39);
            return true;
        }
        #endregion

        #region MIEntityBase Members

//////////////////////////////////////////////////////////////////////////
/////
///// Mapeamento do objecto
/////
//////////////////////////////////////////////////////////////////////////
protected override void FillProperties(List<System.String> propriedades)
{
    // The 38 names follow the write order. Each one pairs with the FillTypes entry and the insert
    // parameter at the same index, and ID and UPD are absent.
    propriedades.Add("Ativo");
    propriedades.Add("deleted");
    propriedades.Add("Dom");
    propriedades.Add("ExternalID");
    propriedades.Add("Fechada");
    propriedades.Add("Fim");
    propriedades.Add("Inicio");
    propriedades.Add("KCalOutros");
    propriedades.Add("KCalPrato1");
    propriedades.Add("KCalPrato2");
    propriedades.Add("KCalSobremesa");
    propriedades.Add("KCalSopa");
    propriedades.Add("LimitarMarcacao");
    propriedades.Add("NumeroMarcacoes");
    propriedades.Add("Outros");
    propriedades.Add("PC");
    propriedades.Add("Prato1");
    propriedades.Add("Prato2");
    propriedades.Add("Qua");
    propriedades.Add("Qui");
    propriedades.Add("refEmentaOutros");
    propriedades.Add("refEmentaPrato1");
    propriedades.Add("refEmentaPrato2");
    propriedades.Add("refEmentaSobremesa");
    propriedades.Add("refEmentaSopa");
    propriedades.Add("refEntidade");
    propriedades.Add("refEstabelecimento");
    propriedades.Add("refPeriodo");
    propriedades.Add("refProduto");
    propriedades.Add("refRefeicaoRegra");
    propriedades.Add("refRefeitorio");
    propriedades.Add("Sab");
    propriedades.Add("Seg");
    propriedades.Add("Sex");
    propriedades.Add("Sobremesa");
    propriedades.Add("Sopa");
    propriedades.Add("Ter");
    propriedades.Add("USR");
}

protected override void FillTypes(List<Type> tipos)
{
    // Types by index: Boolean for Ativo, Int32 for deleted, DateTime at 5 and 6, Int64 from 20 to
    // 30, and Int64 for USR at 37.
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.DateTime));
    tipos.Add(typeof(System.DateTime));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int64));
}

        #endregion

    }
}
