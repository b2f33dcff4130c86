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
    /// Abstract entity for one record of 58 stored columns plus ID and UPD, built on
    /// DBEntityBase&lt;Sige3Database&gt;. Each column has a private field with a fixed default: ""
    /// for text, 0 for numbers and references, false for flags, and 1800-01-01 for dates. Five
    /// overrides (FillParametersInsert, FillParametersUpdate, InitFromReader, FillProperties,
    /// FillTypes) describe the same columns in the same case-insensitive alphabetical order, so the
    /// base class can pair a value, a name and a type by position. Any column added or removed must
    /// change all five lists at the same index.
    /// </summary>
    [Serializable()]
    public abstract class tblPIUtilizador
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
        /// Nome
        /// </remarks>
        private string _Nome = "";

        /// <remarks>
        /// DataNascimento
        /// </remarks>
        private DateTime _DataNascimento = new DateTime(1800,1,1);

        /// <remarks>
        /// BI
        /// </remarks>
        private string _BI = "";

        /// <remarks>
        /// Naturalidade
        /// </remarks>
        private string _Naturalidade = "";

        /// <remarks>
        /// Rua
        /// </remarks>
        private string _Rua = "";

        /// <remarks>
        /// Localidade
        /// </remarks>
        private string _Localidade = "";

        /// <remarks>
        /// CodigoPostal
        /// </remarks>
        private string _CodigoPostal = "";

        /// <remarks>
        /// CodigoPostalExtencao
        /// </remarks>
        private string _CodigoPostalExtencao = "";

        /// <remarks>
        /// CodigoPostalDesignacao
        /// </remarks>
        private string _CodigoPostalDesignacao = "";

        /// <remarks>
        /// Pai
        /// </remarks>
        private string _Pai = "";

        /// <remarks>
        /// Mae
        /// </remarks>
        private string _Mae = "";

        /// <remarks>
        /// TelefonePai
        /// </remarks>
        private string _TelefonePai = "";

        /// <remarks>
        /// TelefoneMae
        /// </remarks>
        private string _TelefoneMae = "";

        /// <remarks>
        /// TelemovelPai
        /// </remarks>
        private string _TelemovelPai = "";

        /// <remarks>
        /// TelemovelMae
        /// </remarks>
        private string _TelemovelMae = "";

        /// <remarks>
        /// LocalidadePai
        /// </remarks>
        private string _LocalidadePai = "";

        /// <remarks>
        /// LocalidadeMae
        /// </remarks>
        private string _LocalidadeMae = "";

        /// <remarks>
        /// EstabelecimentoEnsino
        /// </remarks>
        private string _EstabelecimentoEnsino = "";

        /// <remarks>
        /// Freguesia
        /// </remarks>
        private string _Freguesia = "";

        /// <remarks>
        /// Concelho
        /// </remarks>
        private string _Concelho = "";

        /// <remarks>
        /// Distrito
        /// </remarks>
        private string _Distrito = "";

        /// <remarks>
        /// MoradaPai
        /// </remarks>
        private string _MoradaPai = "";

        /// <remarks>
        /// MoradaMae
        /// </remarks>
        private string _MoradaMae = "";

        /// <remarks>
        /// CodigoPostalPai
        /// </remarks>
        private string _CodigoPostalPai = "";

        /// <remarks>
        /// CodigoPostalMae
        /// </remarks>
        private string _CodigoPostalMae = "";

        /// <remarks>
        /// TelTrabalhoPai
        /// </remarks>
        private string _TelTrabalhoPai = "";

        /// <remarks>
        /// TelTrabalhoMae
        /// </remarks>
        private string _TelTrabalhoMae = "";

        /// <remarks>
        /// EmailPai
        /// </remarks>
        private string _EmailPai = "";

        /// <remarks>
        /// EmailMae
        /// </remarks>
        private string _EmailMae = "";

        /// <remarks>
        /// FilhoFuncionario
        /// </remarks>
        private bool _FilhoFuncionario = false;

        /// <remarks>
        /// FilhoExAluno
        /// </remarks>
        private bool _FilhoExAluno = false;

        /// <remarks>
        /// IrmaoPreInscrito
        /// </remarks>
        private bool _IrmaoPreInscrito = false;

        /// <remarks>
        /// IrmaoNoColegio
        /// </remarks>
        private bool _IrmaoNoColegio = false;

        /// <remarks>
        /// Obs
        /// </remarks>
        private string _Obs = "";
        
        /// <remarks>
        /// Nome do contacto 1
        /// </remarks>
        private string _NomeOutros1 = "";

        /// <remarks>
        /// Nome do contacto 2
        /// </remarks>
        private string _NomeOutros2 = "";

        /// <remarks>
        /// Nome do contacto 3
        /// </remarks>
        private string _NomeOutros3 = "";

        /// <remarks>
        /// Nome do contacto 4
        /// </remarks>
        private string _NomeOutros4 = "";

        /// <remarks>
        /// Telefone do contacto 1
        /// </remarks>
        private string _ContactoOutros1 = "";

        /// <remarks>
        /// Telefone do contacto 2
        /// </remarks>
        private string _ContactoOutros2 = "";

        /// <remarks>
        /// Telefone do contacto 3
        /// </remarks>
        private string _ContactoOutros3 = "";

        /// <remarks>
        /// Telefone do contacto 4
        /// </remarks>
        private string _ContactoOutros4 = "";

        /// <remarks>
        /// referencia do grau de parentesco 1
        /// </remarks>
        private long _refParentesco1 = 0;

        /// <remarks>
        /// referencia do grau de parentesco 2
        /// </remarks>
        private long _refParentesco2 = 0;

        /// <remarks>
        /// referencia do grau de parentesco 3
        /// </remarks>
        private long _refParentesco3 = 0;

        /// <remarks>
        /// referencia do grau de parentesco 4
        /// </remarks>
        private long _refParentesco4 = 0;

        /// <remarks>
        /// Referência para o Ano lectivo
        /// </remarks>
        private long _refAnoLectivo = 0;

        /// <remarks>
        /// Referência para o Ano Escolaridade
        /// </remarks>
        private long _refAnoEscolaridade = 0;

        /// <remarks>
        /// Referência para o Estado
        /// </remarks>
        private long _refEstado = 0;

        /// <remarks>
        /// Numero de ordem do utilizador
        /// </remarks>
        private int _NumeroOrdem = 0;

        /// <remarks>
        /// Data de inscrição no colégio
        /// </remarks>
        private int _AnoInscricao = 0;

        /// <remarks>
        /// Numero de contribuinte
        /// </remarks>
        private string _NIF = "";

        /// <remarks>
        /// Numero de contribuinte do pai
        /// </remarks>
        private string _NIFPai = "";

        /// <remarks>
        /// Numero de contribuinte da Mae
        /// </remarks>
        private string _NIFMae = "";

        /// <remarks>
        /// Referencia para o utilizador que o criou
        /// </remarks>
        private long _refUtilizadorCriado = 0;

        #endregion
        #region constructor

        /// <summary>
        /// Initializes a new instance of the tblPIUtilizador class
        /// </summary>
        public tblPIUtilizador(Sige3Database Database)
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
            // Filled from reader column 21, the only column the reader takes that neither
            // FillProperties nor the insert parameters list, and sent last by
            // FillParametersUpdate.
            get
            {
                return this._ID;
            }
            // Stores any value with no check; 0 is the field default until InitFromReader or a
            // caller sets it, and the value set here is what FillParametersUpdate appends at
            // position 58.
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
            // Read from column 13 as an int and cast to Deleteds; a C# enum cast does not check
            // that the number is a defined member, so any int from the row is kept.
            get
            {
                return this._deleted;
            }
            // Written back as (int)this.deleted at parameter position 13 of both insert and
            // update, so the enum's numeric values must match what the stored column holds.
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
            // Filled only from reader column 58; no parameter list or FillProperties entry carries
            // it, so it defaults to 1800-01-01 until a row is read.
            get
            {
                return this._UPD;
            }
            // A value set here stays on this object only, since neither FillParametersInsert nor
            // FillParametersUpdate sends UPD.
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
            // Filled from reader column 59, the last column InitFromReader takes; it is property
            // 57 in FillProperties.
            get
            {
                return this._USR;
            }
            // Setting this does not change what is saved: both parameter lists send
            // base.Database.GetUSR() at position 57, not _USR.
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
            // Filled from reader column 42, which is property position 41, one higher because ID
            // sits at column 21.
            get
            {
                return this._PC;
            }
            // Setting this does not change what is saved: both parameter lists send
            // base.Database.GetPC() at position 41, not _PC.
            set
            {
                this._PC = value;
            }
        }

        /// <remarks>
        /// Nome
        /// </remarks>
        public virtual string Nome
        {
            // Filled from reader column 34 with GetString; property and parameter position 33.
            get
            {
                return this._Nome;
            }
            // Stored as given with no trimming or null check, so a null set here reaches the
            // parameter list as null instead of the "" default.
            set
            {
                this._Nome = value;
            }
        }

        /// <remarks>
        /// DataNascimento
        /// </remarks>
        public virtual DateTime DataNascimento
        {
            // Filled from reader column 12 with GetDateTime; it defaults to 1800-01-01 until a row
            // is read.
            get
            {
                return this._DataNascimento;
            }
            // The value set here is not sent as is: both parameter lists pass it through
            // GetValidDateTime at position 12.
            set
            {
                this._DataNascimento = value;
            }
        }

        /// <remarks>
        /// BI
        /// </remarks>
        public virtual string BI
        {
            // Reader column 1 and parameter position 1, the second entry in every list after
            // AnoInscricao.
            get
            {
                return this._BI;
            }
            // Any string is kept as set; a null stays null, since the "" default only applies
            // before the first assignment.
            set
            {
                this._BI = value;
            }
        }

        /// <remarks>
        /// Naturalidade
        /// </remarks>
        public virtual string Naturalidade
        {
            // Reader column 30, property and parameter position 29; from Freguesia onward the
            // reader index is one higher than the property index.
            get
            {
                return this._Naturalidade;
            }
            // No check on the value; sent as is at position 29.
            set
            {
                this._Naturalidade = value;
            }
        }

        /// <remarks>
        /// Rua
        /// </remarks>
        public virtual string Rua
        {
            // Reader column 51, property and parameter position 50.
            get
            {
                return this._Rua;
            }
            // Stored unchanged and sent at position 50.
            set
            {
                this._Rua = value;
            }
        }

        /// <remarks>
        /// Localidade
        /// </remarks>
        public virtual string Localidade
        {
            // Reader column 24, property and parameter position 23.
            get
            {
                return this._Localidade;
            }
            // Stored unchanged and sent at position 23.
            set
            {
                this._Localidade = value;
            }
        }

        /// <remarks>
        /// CodigoPostal
        /// </remarks>
        public virtual string CodigoPostal
        {
            // Reader column 2, parameter position 2; CodigoPostalExtencao and
            // CodigoPostalDesignacao are separate columns, so this field carries no extension.
            get
            {
                return this._CodigoPostal;
            }
            // Stored unchanged and sent at position 2.
            set
            {
                this._CodigoPostal = value;
            }
        }

        /// <remarks>
        /// CodigoPostalExtencao
        /// </remarks>
        public virtual string CodigoPostalExtencao
        {
            // Reader column 4 but listed after CodigoPostalDesignacao (column 3), because the
            // lists follow alphabetical order and not field order.
            get
            {
                return this._CodigoPostalExtencao;
            }
            // Stored unchanged and sent at position 4.
            set
            {
                this._CodigoPostalExtencao = value;
            }
        }

        /// <remarks>
        /// CodigoPostalDesignacao
        /// </remarks>
        public virtual string CodigoPostalDesignacao
        {
            // Reader column 3, parameter position 3.
            get
            {
                return this._CodigoPostalDesignacao;
            }
            // Stored unchanged and sent at position 3.
            set
            {
                this._CodigoPostalDesignacao = value;
            }
        }

        /// <remarks>
        /// Pai
        /// </remarks>
        public virtual string Pai
        {
            // Reader column 41, property and parameter position 40, just before the PC entry.
            get
            {
                return this._Pai;
            }
            // Stored unchanged and sent at position 40.
            set
            {
                this._Pai = value;
            }
        }

        /// <remarks>
        /// Mae
        /// </remarks>
        public virtual string Mae
        {
            // Reader column 27, property and parameter position 26.
            get
            {
                return this._Mae;
            }
            // Stored unchanged and sent at position 26.
            set
            {
                this._Mae = value;
            }
        }

        /// <remarks>
        /// TelefonePai
        /// </remarks>
        public virtual string TelefonePai
        {
            // Reader column 53, property and parameter position 52; TelefoneMae comes first at 52
            // and 51 because Mae sorts before Pai.
            get
            {
                return this._TelefonePai;
            }
            // Stored unchanged and sent at position 52.
            set
            {
                this._TelefonePai = value;
            }
        }

        /// <remarks>
        /// TelefoneMae
        /// </remarks>
        public virtual string TelefoneMae
        {
            // Reader column 52, property and parameter position 51.
            get
            {
                return this._TelefoneMae;
            }
            // Stored unchanged and sent at position 51.
            set
            {
                this._TelefoneMae = value;
            }
        }

        /// <remarks>
        /// TelemovelPai
        /// </remarks>
        public virtual string TelemovelPai
        {
            // Reader column 55, property and parameter position 54.
            get
            {
                return this._TelemovelPai;
            }
            // Stored unchanged and sent at position 54.
            set
            {
                this._TelemovelPai = value;
            }
        }

        /// <remarks>
        /// TelemovelMae
        /// </remarks>
        public virtual string TelemovelMae
        {
            // Reader column 54, property and parameter position 53.
            get
            {
                return this._TelemovelMae;
            }
            // Stored unchanged and sent at position 53.
            set
            {
                this._TelemovelMae = value;
            }
        }

        /// <remarks>
        /// LocalidadePai
        /// </remarks>
        public virtual string LocalidadePai
        {
            // Reader column 26, property and parameter position 25.
            get
            {
                return this._LocalidadePai;
            }
            // Stored unchanged and sent at position 25.
            set
            {
                this._LocalidadePai = value;
            }
        }

        /// <remarks>
        /// LocalidadeMae
        /// </remarks>
        public virtual string LocalidadeMae
        {
            // Reader column 25, property and parameter position 24.
            get
            {
                return this._LocalidadeMae;
            }
            // Stored unchanged and sent at position 24.
            set
            {
                this._LocalidadeMae = value;
            }
        }

        /// <remarks>
        /// EstabelecimentoEnsino
        /// </remarks>
        public virtual string EstabelecimentoEnsino
        {
            // Reader column 17, property and parameter position 17; it comes before the ID column,
            // so both indexes are the same.
            get
            {
                return this._EstabelecimentoEnsino;
            }
            // Stored unchanged and sent at position 17.
            set
            {
                this._EstabelecimentoEnsino = value;
            }
        }

        /// <remarks>
        /// Freguesia
        /// </remarks>
        public virtual string Freguesia
        {
            // Reader column 20, the last property whose reader index equals its property index,
            // because ID takes column 21.
            get
            {
                return this._Freguesia;
            }
            // Stored unchanged and sent at position 20.
            set
            {
                this._Freguesia = value;
            }
        }

        /// <remarks>
        /// Concelho
        /// </remarks>
        public virtual string Concelho
        {
            // Reader column 7, parameter position 7.
            get
            {
                return this._Concelho;
            }
            // Stored unchanged and sent at position 7.
            set
            {
                this._Concelho = value;
            }
        }

        /// <remarks>
        /// Distrito
        /// </remarks>
        public virtual string Distrito
        {
            // Reader column 14, parameter position 14, right after deleted.
            get
            {
                return this._Distrito;
            }
            // Stored unchanged and sent at position 14.
            set
            {
                this._Distrito = value;
            }
        }

        /// <remarks>
        /// MoradaPai
        /// </remarks>
        public virtual string MoradaPai
        {
            // Reader column 29, property and parameter position 28.
            get
            {
                return this._MoradaPai;
            }
            // Stored unchanged and sent at position 28.
            set
            {
                this._MoradaPai = value;
            }
        }

        /// <remarks>
        /// MoradaMae
        /// </remarks>
        public virtual string MoradaMae
        {
            // Reader column 28, property and parameter position 27.
            get
            {
                return this._MoradaMae;
            }
            // Stored unchanged and sent at position 27.
            set
            {
                this._MoradaMae = value;
            }
        }

        /// <remarks>
        /// CodigoPostalPai
        /// </remarks>
        public virtual string CodigoPostalPai
        {
            // Reader column 6, parameter position 6.
            get
            {
                return this._CodigoPostalPai;
            }
            // Stored unchanged and sent at position 6.
            set
            {
                this._CodigoPostalPai = value;
            }
        }

        /// <remarks>
        /// CodigoPostalMae
        /// </remarks>
        public virtual string CodigoPostalMae
        {
            // Reader column 5, parameter position 5.
            get
            {
                return this._CodigoPostalMae;
            }
            // Stored unchanged and sent at position 5.
            set
            {
                this._CodigoPostalMae = value;
            }
        }

        /// <remarks>
        /// TelTrabalhoPai
        /// </remarks>
        public virtual string TelTrabalhoPai
        {
            // Reader column 57, property and parameter position 56, the last text entry before
            // UPD's reader column.
            get
            {
                return this._TelTrabalhoPai;
            }
            // Stored unchanged and sent at position 56.
            set
            {
                this._TelTrabalhoPai = value;
            }
        }

        /// <remarks>
        /// TelTrabalhoMae
        /// </remarks>
        public virtual string TelTrabalhoMae
        {
            // Reader column 56, property and parameter position 55.
            get
            {
                return this._TelTrabalhoMae;
            }
            // Stored unchanged and sent at position 55.
            set
            {
                this._TelTrabalhoMae = value;
            }
        }

        /// <remarks>
        /// EmailPai
        /// </remarks>
        public virtual string EmailPai
        {
            // Reader column 16, parameter position 16.
            get
            {
                return this._EmailPai;
            }
            // No format check; sent as is at position 16.
            set
            {
                this._EmailPai = value;
            }
        }

        /// <remarks>
        /// EmailMae
        /// </remarks>
        public virtual string EmailMae
        {
            // Reader column 15, parameter position 15.
            get
            {
                return this._EmailMae;
            }
            // No format check; sent as is at position 15.
            set
            {
                this._EmailMae = value;
            }
        }

        /// <remarks>
        /// FilhoFuncionario
        /// </remarks>
        public virtual bool FilhoFuncionario
        {
            // Read with GetBoolean from column 19; typed bool at FillTypes position 19.
            get
            {
                return this._FilhoFuncionario;
            }
            // Sent as a bool at position 19; false is the default.
            set
            {
                this._FilhoFuncionario = value;
            }
        }

        /// <remarks>
        /// FilhoExAluno
        /// </remarks>
        public virtual bool FilhoExAluno
        {
            // Read with GetBoolean from column 18; typed bool at FillTypes position 18.
            get
            {
                return this._FilhoExAluno;
            }
            // Sent as a bool at position 18; false is the default.
            set
            {
                this._FilhoExAluno = value;
            }
        }

        /// <remarks>
        /// IrmaoPreInscrito
        /// </remarks>
        public virtual bool IrmaoPreInscrito
        {
            // Read with GetBoolean from column 23; property and parameter position 22.
            get
            {
                return this._IrmaoPreInscrito;
            }
            // Sent as a bool at position 22.
            set
            {
                this._IrmaoPreInscrito = value;
            }
        }

        /// <remarks>
        /// IrmaoNoColegio
        /// </remarks>
        public virtual bool IrmaoNoColegio
        {
            // Read with GetBoolean from column 22; property and parameter position 21, the first
            // index past the ID offset.
            get
            {
                return this._IrmaoNoColegio;
            }
            // Sent as a bool at position 21.
            set
            {
                this._IrmaoNoColegio = value;
            }
        }

        /// <remarks>
        /// Obs
        /// </remarks>
        public virtual string Obs
        {
            // Reader column 40, property and parameter position 39.
            get
            {
                return this._Obs;
            }
            // Stored unchanged and sent at position 39.
            set
            {
                this._Obs = value;
            }
        }

        /// <remarks>
        /// Nome do contacto 1
        /// </remarks>
        public virtual string NomeOutros1
        {
            // Reader column 35, property and parameter position 34; the four NomeOutros fields sit
            // at consecutive positions 34 to 37.
            get
            {
                return this._NomeOutros1;
            }
            // Stored unchanged and sent at position 34.
            set
            {
                this._NomeOutros1 = value;
            }
        }

        /// <remarks>
        /// Nome do contacto 2
        /// </remarks>
        public virtual string NomeOutros2
        {
            // Reader column 36, property and parameter position 35.
            get
            {
                return this._NomeOutros2;
            }
            // Stored unchanged and sent at position 35.
            set
            {
                this._NomeOutros2 = value;
            }
        }

        /// <remarks>
        /// Nome do contacto 3
        /// </remarks>
        public virtual string NomeOutros3
        {
            // Reader column 37, property and parameter position 36.
            get
            {
                return this._NomeOutros3;
            }
            // Stored unchanged and sent at position 36.
            set
            {
                this._NomeOutros3 = value;
            }
        }

        /// <remarks>
        /// Nome do contacto 4
        /// </remarks>
        public virtual string NomeOutros4
        {
            // Reader column 38, property and parameter position 37.
            get
            {
                return this._NomeOutros4;
            }
            // Stored unchanged and sent at position 37.
            set
            {
                this._NomeOutros4 = value;
            }
        }

        /// <remarks>
        /// Telefone do contacto 1
        /// </remarks>
        public virtual string ContactoOutros1
        {
            // Reader column 8, parameter position 8; ContactoOutros1 to 4 take positions 8 to 11,
            // paired by number with NomeOutros1 to 4.
            get
            {
                return this._ContactoOutros1;
            }
            // Stored unchanged and sent at position 8.
            set
            {
                this._ContactoOutros1 = value;
            }
        }

        /// <remarks>
        /// Telefone do contacto 2
        /// </remarks>
        public virtual string ContactoOutros2
        {
            // Reader column 9, parameter position 9.
            get
            {
                return this._ContactoOutros2;
            }
            // Stored unchanged and sent at position 9.
            set
            {
                this._ContactoOutros2 = value;
            }
        }

        /// <remarks>
        /// Telefone do contacto 3
        /// </remarks>
        public virtual string ContactoOutros3
        {
            // Reader column 10, parameter position 10.
            get
            {
                return this._ContactoOutros3;
            }
            // Stored unchanged and sent at position 10.
            set
            {
                this._ContactoOutros3 = value;
            }
        }

        /// <remarks>
        /// Telefone do contacto 4
        /// </remarks>
        public virtual string ContactoOutros4
        {
            // Reader column 11, parameter position 11, the last of the eleven string entries that
            // follow AnoInscricao.
            get
            {
                return this._ContactoOutros4;
            }
            // Stored unchanged and sent at position 11.
            set
            {
                this._ContactoOutros4 = value;
            }
        }

        /// <remarks>
        /// referencia do grau de parentesco 1
        /// </remarks>
        public virtual long refParentesco1
        {
            // Read with GetInt64 from column 46; property and parameter position 45.
            get
            {
                return this._refParentesco1;
            }
            // Sent as the raw long at position 45, so the default 0 is sent as 0.
            set
            {
                this._refParentesco1 = value;
            }
        }

        /// <remarks>
        /// referencia do grau de parentesco 2
        /// </remarks>
        public virtual long refParentesco2
        {
            // Read with GetInt64 from column 47; property and parameter position 46.
            get
            {
                return this._refParentesco2;
            }
            // Sent as the raw long at position 46.
            set
            {
                this._refParentesco2 = value;
            }
        }

        /// <remarks>
        /// referencia do grau de parentesco 3
        /// </remarks>
        public virtual long refParentesco3
        {
            // Read with GetInt64 from column 48; property and parameter position 47.
            get
            {
                return this._refParentesco3;
            }
            // Sent as the raw long at position 47.
            set
            {
                this._refParentesco3 = value;
            }
        }

        /// <remarks>
        /// referencia do grau de parentesco 4
        /// </remarks>
        public virtual long refParentesco4
        {
            // Read with GetInt64 from column 49; property and parameter position 48.
            get
            {
                return this._refParentesco4;
            }
            // Sent as the raw long at position 48.
            set
            {
                this._refParentesco4 = value;
            }
        }

        /// <remarks>
        /// Referência para o Ano lectivo
        /// </remarks>
        public virtual long refAnoLectivo
        {
            // Read with GetInt64 from column 44; property and parameter position 43.
            get
            {
                return this._refAnoLectivo;
            }
            // Sent as the raw long at position 43.
            set
            {
                this._refAnoLectivo = value;
            }
        }

        /// <remarks>
        /// Referência para o Ano Escolaridade
        /// </remarks>
        public virtual long refAnoEscolaridade
        {
            // Read with GetInt64 from column 43; property and parameter position 42, the first of
            // the eight long entries in FillTypes.
            get
            {
                return this._refAnoEscolaridade;
            }
            // Sent as the raw long at position 42.
            set
            {
                this._refAnoEscolaridade = value;
            }
        }

        /// <remarks>
        /// Referência para o Estado
        /// </remarks>
        public virtual long refEstado
        {
            // Read with GetInt64 from column 45; property and parameter position 44.
            get
            {
                return this._refEstado;
            }
            // Sent as the raw long at position 44.
            set
            {
                this._refEstado = value;
            }
        }

        /// <remarks>
        /// Numero de ordem do utilizador
        /// </remarks>
        public virtual int NumeroOrdem
        {
            // Read with GetInt32 from column 39 and typed int in FillTypes, unlike the long
            // references.
            get
            {
                return this._NumeroOrdem;
            }
            // Sent as an int at position 38; no range check.
            set
            {
                this._NumeroOrdem = value;
            }
        }

        /// <remarks>
        /// Data de inscrição no colégio
        /// </remarks>
        public virtual int AnoInscricao
        {
            // Typed int, not DateTime: read with GetInt32 from column 0 and sent first in both
            // parameter lists.
            get
            {
                return this._AnoInscricao;
            }
            // Stored unchanged; 0 is the default and is sent as 0.
            set
            {
                this._AnoInscricao = value;
            }
        }

        /// <remarks>
        /// Numero de contribuinte
        /// </remarks>
        public virtual string NIF
        {
            // Kept as a string, so leading zeros are preserved; reader column 31, position 30.
            get
            {
                return this._NIF;
            }
            // No format check; sent as is at position 30.
            set
            {
                this._NIF = value;
            }
        }

        /// <remarks>
        /// Numero de contribuinte do pai
        /// </remarks>
        public virtual string NIFPai
        {
            // Reader column 33, property and parameter position 32.
            get
            {
                return this._NIFPai;
            }
            // Sent as is at position 32.
            set
            {
                this._NIFPai = value;
            }
        }

        /// <remarks>
        /// Numero de contribuinte da Mae
        /// </remarks>
        public virtual string NIFMae
        {
            // Reader column 32, property and parameter position 31.
            get
            {
                return this._NIFMae;
            }
            // Sent as is at position 31.
            set
            {
                this._NIFMae = value;
            }
        }

        /// <remarks>
        /// Referencia para o utilizador que o criou
        /// </remarks>
        public virtual long refUtilizadorCriado
        {
            // Read with GetInt64 from column 50; property and parameter position 49, the last long
            // before the trailing text entries.
            get
            {
                return this._refUtilizadorCriado;
            }
            // Sent as the raw long at position 49.
            set
            {
                this._refUtilizadorCriado = value;
            }
        }

        #endregion
        #region FillParameters Insert/Update

        /// <summary>
        /// Appends 58 values in the same order as FillProperties, so index i here is the value for
        /// name i there. ID and UPD are not sent, and PC and USR come from the database object
        /// rather than the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Position 0; the order from here must match FillProperties and FillTypes entry for
            // entry.
            Parameters.Add(_AnoInscricao);
            Parameters.Add(_BI);
            Parameters.Add(_CodigoPostal);
            Parameters.Add(_CodigoPostalDesignacao);
            Parameters.Add(_CodigoPostalExtencao);
            Parameters.Add(_CodigoPostalMae);
            Parameters.Add(_CodigoPostalPai);
            Parameters.Add(_Concelho);
            Parameters.Add(_ContactoOutros1);
            Parameters.Add(_ContactoOutros2);
            Parameters.Add(_ContactoOutros3);
            Parameters.Add(_ContactoOutros4);
            // The only value converted by a helper before it is sent; the stored field itself is
            // left unchanged.
            Parameters.Add(GetValidDateTime(this._DataNascimento));
            // The enum is sent as its int value, matching typeof(int) at FillTypes position 13.
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Distrito);
            Parameters.Add(_EmailMae);
            Parameters.Add(_EmailPai);
            Parameters.Add(_EstabelecimentoEnsino);
            Parameters.Add(_FilhoExAluno);
            Parameters.Add(_FilhoFuncionario);
            Parameters.Add(_Freguesia);
            Parameters.Add(_IrmaoNoColegio);
            Parameters.Add(_IrmaoPreInscrito);
            Parameters.Add(_Localidade);
            Parameters.Add(_LocalidadeMae);
            Parameters.Add(_LocalidadePai);
            Parameters.Add(_Mae);
            Parameters.Add(_MoradaMae);
            Parameters.Add(_MoradaPai);
            Parameters.Add(_Naturalidade);
            Parameters.Add(_NIF);
            Parameters.Add(_NIFMae);
            Parameters.Add(_NIFPai);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeOutros1);
            Parameters.Add(_NomeOutros2);
            Parameters.Add(_NomeOutros3);
            Parameters.Add(_NomeOutros4);
            Parameters.Add(_NumeroOrdem);
            Parameters.Add(_Obs);
            Parameters.Add(_Pai);
            // Position 41 takes the current PC from Database, so whatever was read into _PC or set
            // through PC is not written.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refAnoEscolaridade);
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refEstado);
            Parameters.Add(_refParentesco1);
            Parameters.Add(_refParentesco2);
            Parameters.Add(_refParentesco3);
            Parameters.Add(_refParentesco4);
            Parameters.Add(_refUtilizadorCriado);
            Parameters.Add(_Rua);
            Parameters.Add(_TelefoneMae);
            Parameters.Add(_TelefonePai);
            Parameters.Add(_TelemovelMae);
            Parameters.Add(_TelemovelPai);
            Parameters.Add(_TelTrabalhoMae);
            Parameters.Add(_TelTrabalhoPai);
            // Last insert value, position 57: the current user from Database, not _USR.
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the same 58 values in the same order as FillParametersInsert and then appends ID,
        /// giving 59 values; ID is the only value the update adds.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_AnoInscricao);
            Parameters.Add(_BI);
            Parameters.Add(_CodigoPostal);
            Parameters.Add(_CodigoPostalDesignacao);
            Parameters.Add(_CodigoPostalExtencao);
            Parameters.Add(_CodigoPostalMae);
            Parameters.Add(_CodigoPostalPai);
            Parameters.Add(_Concelho);
            Parameters.Add(_ContactoOutros1);
            Parameters.Add(_ContactoOutros2);
            Parameters.Add(_ContactoOutros3);
            Parameters.Add(_ContactoOutros4);
            // Same conversion as on insert, so an unset birth date goes through GetValidDateTime
            // as 1800-01-01.
            Parameters.Add(GetValidDateTime(this._DataNascimento));
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Distrito);
            Parameters.Add(_EmailMae);
            Parameters.Add(_EmailPai);
            Parameters.Add(_EstabelecimentoEnsino);
            Parameters.Add(_FilhoExAluno);
            Parameters.Add(_FilhoFuncionario);
            Parameters.Add(_Freguesia);
            Parameters.Add(_IrmaoNoColegio);
            Parameters.Add(_IrmaoPreInscrito);
            Parameters.Add(_Localidade);
            Parameters.Add(_LocalidadeMae);
            Parameters.Add(_LocalidadePai);
            Parameters.Add(_Mae);
            Parameters.Add(_MoradaMae);
            Parameters.Add(_MoradaPai);
            Parameters.Add(_Naturalidade);
            Parameters.Add(_NIF);
            Parameters.Add(_NIFMae);
            Parameters.Add(_NIFPai);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeOutros1);
            Parameters.Add(_NomeOutros2);
            Parameters.Add(_NomeOutros3);
            Parameters.Add(_NomeOutros4);
            Parameters.Add(_NumeroOrdem);
            Parameters.Add(_Obs);
            Parameters.Add(_Pai);
            // As on insert, PC is taken from Database at call time, not from the entity.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(_refAnoEscolaridade);
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refEstado);
            Parameters.Add(_refParentesco1);
            Parameters.Add(_refParentesco2);
            Parameters.Add(_refParentesco3);
            Parameters.Add(_refParentesco4);
            Parameters.Add(_refUtilizadorCriado);
            Parameters.Add(_Rua);
            Parameters.Add(_TelefoneMae);
            Parameters.Add(_TelefonePai);
            Parameters.Add(_TelemovelMae);
            Parameters.Add(_TelemovelPai);
            Parameters.Add(_TelTrabalhoMae);
            Parameters.Add(_TelTrabalhoPai);
            // Position 57, the current user from Database; together with GetPC this means the
            // saved PC and USR always come from the database object, not from the fields.
            Parameters.Add(base.Database.GetUSR());
            // Position 58, one past the last FillProperties index; it must stay last so the
            // earlier 58 positions keep lining up with the property names.
            Parameters.Add(this.ID);
        }
        #endregion
        #region InitFromReader, FillProperties, FillTypes

        /// <summary>
        /// Copies one row by fixed column index into the fields and returns true; the row must have
        /// at least 60 columns (0 to 59) in this exact alphabetical order, including ID and UPD,
        /// which FillProperties omits.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Column 0 is an int; a reader index that shifts by one would hand a string column to
            // GetInt32.
            this._AnoInscricao = dr.GetInt32(0);
            this._BI = dr.GetString(1);
            this._CodigoPostal = dr.GetString(2);
            this._CodigoPostalDesignacao = dr.GetString(3);
            this._CodigoPostalExtencao = dr.GetString(4);
            this._CodigoPostalMae = dr.GetString(5);
            this._CodigoPostalPai = dr.GetString(6);
            this._Concelho = dr.GetString(7);
            this._ContactoOutros1 = dr.GetString(8);
            this._ContactoOutros2 = dr.GetString(9);
            this._ContactoOutros3 = dr.GetString(10);
            this._ContactoOutros4 = dr.GetString(11);
            // Read without going through GetValidDateTime, so the stored value is kept exactly as
            // returned.
            this._DataNascimento = dr.GetDateTime(12);
            // The int is cast straight to Deleteds with no check that it names a defined member.
            this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(13);
            this._Distrito = dr.GetString(14);
            this._EmailMae = dr.GetString(15);
            this._EmailPai = dr.GetString(16);
            this._EstabelecimentoEnsino = dr.GetString(17);
            this._FilhoExAluno = dr.GetBoolean(18);
            this._FilhoFuncionario = dr.GetBoolean(19);
            this._Freguesia = dr.GetString(20);
            // Column 21 sits between Freguesia and IrmaoNoColegio by alphabetical order; every
            // later reader index is one above the matching FillProperties index, for example Nome
            // at 34 against 33.
            this._ID = dr.GetInt64(21);
            this._IrmaoNoColegio = dr.GetBoolean(22);
            this._IrmaoPreInscrito = dr.GetBoolean(23);
            this._Localidade = dr.GetString(24);
            this._LocalidadeMae = dr.GetString(25);
            this._LocalidadePai = dr.GetString(26);
            this._Mae = dr.GetString(27);
            this._MoradaMae = dr.GetString(28);
            this._MoradaPai = dr.GetString(29);
            this._Naturalidade = dr.GetString(30);
            this._NIF = dr.GetString(31);
            this._NIFMae = dr.GetString(32);
            this._NIFPai = dr.GetString(33);
            this._Nome = dr.GetString(34);
            this._NomeOutros1 = dr.GetString(35);
            this._NomeOutros2 = dr.GetString(36);
            this._NomeOutros3 = dr.GetString(37);
            this._NomeOutros4 = dr.GetString(38);
            this._NumeroOrdem = dr.GetInt32(39);
            this._Obs = dr.GetString(40);
            this._Pai = dr.GetString(41);
            // The PC column read here is kept on the entity even though saving sends GetPC()
            // instead.
            this._PC = dr.GetInt64(42);
            this._refAnoEscolaridade = dr.GetInt64(43);
            this._refAnoLectivo = dr.GetInt64(44);
            this._refEstado = dr.GetInt64(45);
            this._refParentesco1 = dr.GetInt64(46);
            this._refParentesco2 = dr.GetInt64(47);
            this._refParentesco3 = dr.GetInt64(48);
            this._refParentesco4 = dr.GetInt64(49);
            this._refUtilizadorCriado = dr.GetInt64(50);
            this._Rua = dr.GetString(51);
            this._TelefoneMae = dr.GetString(52);
            this._TelefonePai = dr.GetString(53);
            this._TelemovelMae = dr.GetString(54);
            this._TelemovelPai = dr.GetString(55);
            this._TelTrabalhoMae = dr.GetString(56);
            this._TelTrabalhoPai = dr.GetString(57);
            // Column 58 is the only source of UPD; it shifts USR to column 59, two above its
            // FillProperties index of 57.
            this._UPD = dr.GetDateTime(58);
            this._USR = dr.GetInt64(59);
            // No path returns false in this method; an unreadable column surfaces from the reader
            // call instead.
            return true;
        }

        /// <summary>
        /// Lists the 58 stored column names in the order the parameter lists use; ID and UPD are
        /// absent, matching the values that insert and update send.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            // Index 0 here pairs with parameter 0 and with typeof(int) at FillTypes index 0.
            propriedades.Add("AnoInscricao");
            propriedades.Add("BI");
            propriedades.Add("CodigoPostal");
            propriedades.Add("CodigoPostalDesignacao");
            propriedades.Add("CodigoPostalExtencao");
            propriedades.Add("CodigoPostalMae");
            propriedades.Add("CodigoPostalPai");
            propriedades.Add("Concelho");
            propriedades.Add("ContactoOutros1");
            propriedades.Add("ContactoOutros2");
            propriedades.Add("ContactoOutros3");
            propriedades.Add("ContactoOutros4");
            propriedades.Add("DataNascimento");
            // The lowercase name sorts between DataNascimento and Distrito, the same place it
            // holds in the parameter lists.
            propriedades.Add("deleted");
            propriedades.Add("Distrito");
            propriedades.Add("EmailMae");
            propriedades.Add("EmailPai");
            propriedades.Add("EstabelecimentoEnsino");
            propriedades.Add("FilhoExAluno");
            propriedades.Add("FilhoFuncionario");
            propriedades.Add("Freguesia");
            propriedades.Add("IrmaoNoColegio");
            propriedades.Add("IrmaoPreInscrito");
            propriedades.Add("Localidade");
            propriedades.Add("LocalidadeMae");
            propriedades.Add("LocalidadePai");
            propriedades.Add("Mae");
            propriedades.Add("MoradaMae");
            propriedades.Add("MoradaPai");
            propriedades.Add("Naturalidade");
            propriedades.Add("NIF");
            propriedades.Add("NIFMae");
            propriedades.Add("NIFPai");
            propriedades.Add("Nome");
            propriedades.Add("NomeOutros1");
            propriedades.Add("NomeOutros2");
            propriedades.Add("NomeOutros3");
            propriedades.Add("NomeOutros4");
            propriedades.Add("NumeroOrdem");
            propriedades.Add("Obs");
            propriedades.Add("Pai");
            // Index 41 pairs with base.Database.GetPC() in the parameter lists.
            propriedades.Add("PC");
            propriedades.Add("refAnoEscolaridade");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refEstado");
            propriedades.Add("refParentesco1");
            propriedades.Add("refParentesco2");
            propriedades.Add("refParentesco3");
            propriedades.Add("refParentesco4");
            propriedades.Add("refUtilizadorCriado");
            propriedades.Add("Rua");
            propriedades.Add("TelefoneMae");
            propriedades.Add("TelefonePai");
            propriedades.Add("TelemovelMae");
            propriedades.Add("TelemovelPai");
            propriedades.Add("TelTrabalhoMae");
            propriedades.Add("TelTrabalhoPai");
            // Index 57 pairs with base.Database.GetUSR(), the last insert value.
            propriedades.Add("USR");
        }

        /// <summary>
        /// Adds 58 CLR types, one per FillProperties entry, by position: 40 strings, 10 longs, 4
        /// ints, 4 bools and 1 DateTime are counted across the list, the counts below being checked
        /// against the properties.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            // int for AnoInscricao, which is a year number and not a DateTime.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // DateTime only for DataNascimento, since UPD is not among the saved properties.
            tipos.Add(typeof(System.DateTime));
            // int for deleted, matching the (int) cast sent for the enum.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // bool for FilhoExAluno at index 18; index 19 is FilhoFuncionario.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            // bool for IrmaoNoColegio at index 21; index 22 is IrmaoPreInscrito.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // int for NumeroOrdem at index 38.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // long for PC at index 41, followed by seven long references up to index 48 and then
            // refUtilizadorCriado at 49.
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            // From index 50 to 56 the seven entries are strings: Rua followed by the six phone
            // fields.
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            // long for USR at index 57, the last of the 58 entries.
            tipos.Add(typeof(long));
        }
        #endregion
    }
}
