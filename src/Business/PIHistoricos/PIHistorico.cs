using System;
using System.Data;
using System.Data.SqlClient;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

using QuabeLor.SIGE3.Gestor.PreInscricoes2;
using QuabeLor.Business.NotasFaltas;

namespace QuabeLor.Business.PIHistoricos
{
    public class PIHistorico : tblPIHistorico
	{
		/// Lista dos erros existentes na classe.
		private Errors Error = Errors.none;
		/// Declaração dos Lazy Loaders
		private QuabeLor.Data.Lazy<PreInscricoes.PIUtilizador> _PIUtilizador = new QuabeLor.Data.Lazy<PreInscricoes.PIUtilizador>( new PreInscricoes.PIUtilizador(Sige3AppBase.Database));
		private QuabeLor.Data.Lazy<AnoLectivo> _AnoLectivo = new QuabeLor.Data.Lazy<AnoLectivo>(new AnoLectivo(Sige3AppBase.Database));
		private QuabeLor.Data.Lazy<Ano> _Ano = new QuabeLor.Data.Lazy<Ano>(new Ano(Sige3AppBase.Database));
		/// Construtor por defeito.
		public PIHistorico(Sige3Database db) : base(db){}
        /// Permite obter um objecto PIHistorico da BD.
        public static PIHistorico GetByID(long id)
		{
            PIHistorico item = new PIHistorico(Sige3AppBase.Database);
            item.Select(id);
		    return item;
        }
        
        /// Método que permite obter os erros caso o membro "NoError" devolva false.
		public override string ErrorMsg() 
		{   
			return ErrorMsg(Error);
		}
		
		
		/// Caracterização dos erros poissiveis na classe.
		public enum Errors
		{ 
			/// Não há erro.
			none
		}

		/// Método que permite obter os erros caso o membro "NoError" devolva false.
		public string ErrorMsg(Errors error)
		{   
			switch (error)
			{
                default:
					return "";

			}
		}

		/// Membro responsável por demonstrar se a classe apresenta algum erro.
		public override bool NoError
		{ 
			get
			{
				return Error == Errors.none; 
			} 
		}
		
		
		/// Não permite a alteração nem inserção dos dados existente no objecto, se 
		/// existir algum erro otherwise continua o update.
		public override bool CanUpdate()
		{ 
			Error = Errors.none;
			
			
			return NoError; 
		}
		
		/// Não permite que os dados existenets no objecto sejam apagados será true, se existir 
		/// algum erro.
		public override bool CanDelete()
		{
            Error = Errors.none;
			return NoError;
		}

        
        /// Função que apaga o objecto da base de dados.
        public override bool Delete()
        {
			///Se não existir histórico não faz nada
			PIHistoricoList hist = new PIHistoricoList(Database);
            hist.SelectByrefPIUtilizador(refPIUtilizador);
			if(hist.Count <= 1)
				return false;
			int index = hist.IndexOfID(ID);
			if(index == -1)
				return false;

            // se for o último do histórico, coloca o utilizador no estado anterior (penúltimo do Hist)
            if (index == hist.Count - 1)
            {
                if (PIUtilizador == null)
                    return false;
                PIUtilizador.refEstado = hist[hist.Count - 2].EstadoAsInt;
                PIUtilizador.refAnoEscolaridade = hist[hist.Count - 2].refAnoEscolar;
                PIUtilizador.refAnoLectivo = hist[hist.Count - 2].refAnoLectivo;
                // The result of this Update is not checked, so the row is deleted even if saving
                // the person fails.
                PIUtilizador.Update();
                return base.Delete();
            }
            else
                return base.Delete();
        }
        
		public override IDBEntityListBase GetListInstance()
		{ 
			return new PIHistoricoList(Database); 
		}
		
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}
		
		public PreInscricoes.PIUtilizador PIUtilizador
		{ 
			get
			{ 
				return _PIUtilizador.GetValue(refPIUtilizador);
			}
			set
			{ 
				_PIUtilizador.SetValue(value);
				refPIUtilizador = _PIUtilizador.ID;
			}
		}
		
		public AnoLectivo AnoLectivo
		{ 
			get
			{ 
				return _AnoLectivo.GetValue(refAnoLectivo);
			}
			set
			{ 
				_AnoLectivo.SetValue(value);
				refAnoLectivo = _AnoLectivo.ID;
			}
		}
		
		public Ano Ano
		{ 
			get
			{ 
				return _Ano.GetValue(refAnoEscolar);
			}
			set
			{ 
				_Ano.SetValue(value);
				refAnoEscolar = _Ano.ID;
			}
		}

		public string AnoLectivoAsString
		{
			get
			{ 
				return AnoLectivo == null ? "" : AnoLectivo.Nome;
			}
		}
		
		public string AnoEscolarAsString
		{ 
			get
			{ 
				return Ano == null ? "" : Ano.Nome;
			}
		}

		public string DataAsString
		{
			get
			{
				return MioConv.DateToStr(this.Data ,"");
			}
		}

		/// <summary>
		/// Any state not listed here gives an empty string.
		/// </summary>
		public string EstadoAsString
		{
			get
			{
                switch(Estado)
                {
                    case PIEstados.PreInscrito:
                        return MioResources.PreInscrito;
                    case PIEstados.Renovacao:
                        return MioResources.Renovacao;
                    case PIEstados.Desistiu:
                        return MioResources.Desistiu;
                    case PIEstados.Selecionados:
			            return MioResources.Selecionado;
                    case PIEstados.Inscrito:
			            return MioResources.Inscrito;
                    default:
                        break;
                }
                return "";
			}
		}
        /// <summary>
        /// Typed view over the integer state column. EstadoAsInt exposes the same value without a
        /// cast, for copying between rows.
        /// </summary>
        public PIEstados Estado
        {
            get { return (PIEstados)base.Estado; }
            set { base.Estado = (int)value; }
        }

        public int EstadoAsInt
        {
            get { return base.Estado; }
            set { base.Estado = value; }
        }

        /// <summary>
        /// Marks the row as deleted and saves it instead of calling Delete, so the history rollback
        /// in Delete does not run here. GetByID never returns null, so an unknown ID reaches Update
        /// on an empty object.
        /// </summary>
        public static void DeleteByID(long id)
        {
            PIHistorico item = GetByID(id);
            if (item == null)
                return;
            item.deleted = Deleteds.Deleted;
            item.Update();
        }
    
	}

	public class PIHistoricoList : tblPIHistoricoList<PIHistorico>
	{
		public PIHistoricoList(Sige3Database db) : base(db) { }
		protected override PIHistorico CreateItem(Sige3Database database)
		{
			return new PIHistorico(database);
		}
        
        public static PIHistoricoList GetAll()
        {
            PIHistoricoList lst = new PIHistoricoList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// A null person gives an empty list instead of null.
        /// </summary>
        public static PIHistoricoList GetByUtilizador(PreInscricoes.PIUtilizador ut)
        {
            PIHistoricoList lst = new PIHistoricoList(Sige3AppBase.Database);
            if (ut == null)
                return lst;
            lst.SelectByrefPIUtilizador(ut.ID);
            return lst;
        }
    }
}
