/*
 * Holds one row of user information as plain fields and fills a typed list of such rows through
 * fixed-name query calls. tblUtilizadorInfo copies eleven reader columns into its fields by
 * position in InitFromReader. It describes itself to DBEBase through two parallel lists: property
 * names in FillProperties and their types in FillTypes. tblUtilizadorInfoList<T> offers one
 * selector per query; each forwards a name string and its arguments to LoadFromSP. The rows loaded
 * are of type T, which must derive from tblUtilizadorInfo.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row type; every field starts at an empty string or zero, so an instance read before
    /// InitFromReader runs reports those values rather than null.
    /// </summary>
    [Serializable()]
	public abstract class tblUtilizadorInfo : DBEBase<Sige3Database>
	{
        public tblUtilizadorInfo(Sige3Database Database)
            :
            base(Database)
        {
        }
        /// <summary>
        /// Only InitFromReader and the property setters assign these fields, and neither checks the
        /// values.
        /// </summary>
        private string _Codigo = "";
        private string _BI = "";
        private long _UtilizadorID = 0;
        private long _Processo = 0;
        private long _CardNumber = 0;
        private string _NomeCompleto = "";
        private string _Grupo = "";
        private string _TerceiroCodigo = "";
        private string _Escalao = "";
        private long _refGestorConta = 0;
        private string _Regras = "";

        public virtual string Codigo
        {
            get
            {
                return _Codigo;
            }
            set
            {
                _Codigo = value;
            }
        }
        public virtual string BI
        {
            get
            {
                return _BI;
            }
            set
            {
                _BI = value;
            }
        }
        public virtual long UtilizadorID
        {
            get
            {
                return _UtilizadorID;
            }
            set
            {
                _UtilizadorID = value;
            }
        }
        public virtual long Processo
        {
            get
            {
                return _Processo;
            }
            set
            {
                _Processo = value;
            }
        }
        public virtual long CardNumber
        {
            get
            {
                return _CardNumber;
            }
            set
            {
                _CardNumber = value;
            }
        }
        public virtual string NomeCompleto
        {
            get
            {
                return _NomeCompleto;
            }
            set
            {
                _NomeCompleto = value;
            }
        }
        public virtual string Grupo
        {
            get
            {
                return _Grupo;
            }
            set
            {
                _Grupo = value;
            }
        }
        public virtual string TerceiroCodigo
        {
            get
            {
                return _TerceiroCodigo;
            }
            set
            {
                _TerceiroCodigo = value;
            }
        }
        public virtual string Escalao
        {
            get
            {
                return _Escalao;
            }
            set
            {
                _Escalao = value;
            }
        }
        public virtual long refGestorConta
        {
            get
            {
                return _refGestorConta;
            }
            set
            {
                _refGestorConta = value;
            }
        }
        public virtual string Regras
        {
            get
            {
                return _Regras;
            }
            set
            {
                _Regras = value;
            }
        }
        /// <summary>
        /// Reads columns strictly by ordinal, 0 to 10. The result set must list Codigo, BI,
        /// UtilizadorID, Processo, CardNumber, NomeCompleto, Grupo, TerceiroCodigo, Escalao,
        /// refGestorConta and Regras in exactly that order; a reordered column of the same type
        /// lands silently in the wrong field. It returns true unconditionally, so a row is never
        /// rejected here.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _Codigo = dr.GetString(0);
                _BI = dr.GetString(1);
                _UtilizadorID = dr.GetInt64(2);
                _Processo = dr.GetInt64(3);
                _CardNumber = dr.GetInt64(4);
                _NomeCompleto = dr.GetString(5);
                _Grupo = dr.GetString(6);
                _TerceiroCodigo = dr.GetString(7);
                _Escalao = dr.GetString(8);
                _refGestorConta = dr.GetInt64(9);
                _Regras = dr.GetString(10);
			return true;
		}
		/// <summary>
		/// Names are added in alphabetical order, not in the reader's column order, and FillTypes
		/// pairs with them by index. For example, index 1 is CardNumber with long and index 6 is
		/// Processo with long.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("BI");
            propriedades.Add("CardNumber");
            propriedades.Add("Codigo");
            propriedades.Add("Escalao");
            propriedades.Add("Grupo");
            propriedades.Add("NomeCompleto");
            propriedades.Add("Processo");
            propriedades.Add("refGestorConta");
            propriedades.Add("Regras");
            propriedades.Add("TerceiroCodigo");
            propriedades.Add("UtilizadorID");
		}
		/// <summary>
		/// Each entry is the type of the property at the same index in FillProperties: BI string,
		/// CardNumber long, Codigo string, and so on to UtilizadorID long, eleven in all. Adding a
		/// property means inserting its name and its type at the same position in both methods.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
    }
	
	/// <summary>
	/// Abstract list of T rows; its own members are only the selectors below, each filling it
	/// through LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorInfoList<T> : DBViewBase<T,Sige3Database> where T : tblUtilizadorInfo
	{
        public tblUtilizadorInfoList(Sige3Database Database)
            :
            base(Database)
        {
        }
        /// <summary>
        /// Forwards eleven arguments by position: GrupoID, TurmaID, SemTurma, Establecimento,
        /// Regime, Ciclo, Ano, TipoGrupo, ComCartao, TipoIn, anolectivo. This order must match what
        /// the named query expects, and the bools and the int are passed unconverted.
        /// </summary>
        public void Select(long GrupoID, long TurmaID, bool SemTurma, long Establecimento, long Regime, long Ciclo, long Ano, int TipoGrupo, bool ComCartao, bool TipoIn, long anolectivo)
        {
            LoadFromSP("tblUtilizadorInfo_clist_Select", GrupoID, TurmaID,SemTurma,  Establecimento, Regime, Ciclo, Ano, TipoGrupo, ComCartao, TipoIn, anolectivo);
        }
        /// <summary>
        /// Same name-plus-arguments pattern as the other selectors, with no arguments at all.
        /// </summary>
        public void SelectAll()
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectAll");
        }
        public void SelectAllByGrupo(long id)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectAllByGrupo", id);
        }
        public void SelectAllByLocalPonto(long LocalID, long PontoID)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectAllByLocalPonto", LocalID, PontoID);
        }
        public void SelectByExUtilizadores(long Establecimento)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectByExUtilizadores", Establecimento);
        }
        public void SelectByUserEstado(int Estado)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectByUserEstado", Estado);
        }
        public void SelectByUserSemBiometria(long Establecimento, long anolectivo)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectByUserSemBiometria", Establecimento, anolectivo);
        }
        public void SelectByUserTipo(int Tipo)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectByUserTipo", Tipo);
        }
        public void SelectRowByEntidadeAnolectivo(long EntidadeID, long AnoLectivoID)
        {
            LoadFromSP("tblUtilizadorInfo_clist_SelectRowByEntidadeAnolectivo", EntidadeID, AnoLectivoID);
        }
    }
}
