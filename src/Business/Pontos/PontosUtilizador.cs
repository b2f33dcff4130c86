/*
 * Records point credits and debits per user and turns a user's points into a money movement.
 * PontosUtilizadorList.Adicionar credits a user with the Credito configured for a product in
 * PontosProduto. PontosUtilizador.Converter multiplies the points by the configured factor and
 * asks Gestor.ConverterPontos to post the amount on the user's account against the points plan. It
 * then stores a PontosDocumento and an offsetting negative PontosUtilizador row. The related
 * Utilizador is loaded lazily and cached until refUtilizador changes.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;
using System.ComponentModel;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Users.Pontos;
using QuabeLor.Sige3.Gestor;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Pontos
{
    public class PontosUtilizador : tblPontosUtilizador
    {
		/// Campos/Listas encapsuladas da Base de Dados
		private Utilizador _Utilizador = null;

		/// Lista dos erros existentes na classe.
		public Errors Error = Errors.none;

        /// <summary>
        /// New rows start as not deleted, stamped with the current time, and with USR and PC at 0.
        /// </summary>
        public PontosUtilizador(Sige3Database db) : base(db)
        {
			//Iniciar Campos
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

        /// <summary>
        /// Loaded on first read and cached. The setter only writes refUtilizador (0 for null), and
        /// that property's override drops the cache so the next read reloads.
        /// </summary>
        public Utilizador Utilizador
		{
			get 
			{
				if (_Utilizador == null)
					_Utilizador = Utilizador.Select(Database, refUtilizador);
				return _Utilizador;
			}
			set
			{
				if (value == null)
					refUtilizador = 0;
				else
					refUtilizador = value.UtilizadorID;
			}
		}
		
		public string UtilizadorNome
		{
			get { return Utilizador != null ? Utilizador.NomeCompleto : ""; }
		}
		
        public string UtilizadorCardNumber
        {
            get { return Utilizador != null ? Utilizador.CardNumberAsStr : ""; }
        }

        public override long refUtilizador
        {
           
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                _Utilizador = null;
            }
        }
        
        /// <summary>
        /// Shallow copy: the clone shares the cached Utilizador instance with the original.
        /// </summary>
        public PontosUtilizador Clone()
		{
			return (PontosUtilizador)MemberwiseClone();
		}

		/// <summary>
		/// Equality is by ID alone; null is never equal.
		/// </summary>
		public bool Equals(PontosUtilizador PontosUtilizador)
		{
			if(PontosUtilizador == null) return false;
			return PontosUtilizador.ID == ID;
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
			none,
			
			
            /// Tem de escolher um utilizador
            UtilizadorNull
            
		}

		/// Método que permite obter os erros caso o membro "NoError" devolva false.
		public string ErrorMsg(Errors error)
		{   
			switch (error)
			{
				
                case Errors.UtilizadorNull:
                    return QuabeLor.Strings.MioResources.É_necessário_seleccionar_um_utilizador;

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
			// Error is reset on each call, so a value left by an earlier failed check is cleared.
			// A row with refUtilizador 0 fails with UtilizadorNull, which ErrorMsg then turns into
			// a message.
			Error = Errors.none;
			
			
			if(NoError && refUtilizador == 0) Error = Errors.UtilizadorNull;
			
			return NoError; 
		}
		
		/// Não permite que os dados existenets no objecto sejam apagados será true, se existir 
		/// algum erro.
		public override bool CanDelete()
		{
			Error = Errors.none;
			return NoError;
		}

		/// <summary>
		/// Returns null when Select finds no row for the ID.
		/// </summary>
		public static PontosUtilizador GetByID(Sige3Database db, long ID)
		{
			PontosUtilizador item = new PontosUtilizador(db);;
			if(!item.Select(ID))
				return null;
			else 
				return item;
		}
		
        /// <summary>
        /// Stops with a failure result when the factor is zero or no points plan is set. Otherwise
        /// it converts factor times Pontos: 200 points at factor 0.05 gives 10. On success it
        /// stores a PontosDocumento and a row of -200 points to offset the converted points. The
        /// returned result reflects only the conversion call, not the two saves.
        /// </summary>
        public ConverterResult Converter(bool TransStart)
        {
            ConverterResult cr;

            decimal factor = MioApplication.SIGE.Gestor.Params.FactorPontos;

            if(factor == decimal.Zero)
            {
                cr = ConverterResult.FactorDeCoversaoZero();
                return cr;
            }

            Plano planoPontos = MioApplication.SIGE.Params.PlanoPontosUtilizadores;

            if(planoPontos == null)
            {
                cr = ConverterResult.PlanodePontosInvalido();
                return cr;
            }

            cr = Gestor.ConverterPontos(TransStart, this.Utilizador.Conta, factor * this.Pontos, planoPontos);;
            if (cr.IsOk())
            {
                PontosDocumento pd = new PontosDocumento(Sige3AppBase.Database);
                pd.InsertTemp();
                pd.deleted = Deleteds.NotDeleted;
                pd.Pontos = this.Pontos;
                pd.FactorConvercao = factor;
                pd.refDocumento = cr.Documento.DocumentoID;
                // The offsetting row is inserted only when the document record saved.
                if (pd.Update())
                {
                    PontosUtilizador pu = new PontosUtilizador(Sige3AppBase.Database);
                    pu.refUtilizador = this.refUtilizador;
                    pu.Pontos = -pd.Pontos;
                    pu.Descricao = QuabeLor.Strings.MioResources.ConversaoPontos;
                    pu.Data = Sige3AppBase.Now;
                    pu.Insert();
                }
            }
            return cr;
        }

		
		public override IDBEntityListBase GetListInstance()
		{ 
			return new PontosUtilizadorList(Database); 
		}
		
		/// <summary>
		/// Shown by its Descricao, such as the conversion text on offsetting rows.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				return Descricao;
			}
		}
    }

    public class PontosUtilizadorList : tblPontosUtilizadorList<PontosUtilizador>
    {
        public PontosUtilizadorList(Sige3Database db) : base(db) { }
        protected override PontosUtilizador CreateItem(Sige3Database database)
        {
            return new PontosUtilizador(database);
        }

		/// <summary>
		/// Builds a new list of the same item references on every read.
		/// </summary>
		public List<object> AsGeneric
		{
			get
			{
				return GetAsGeneric();
			}
		}
		
		///Este método cria uma lista com o conteúdo da lista com o conteúdo a object
		private List<object> GetAsGeneric()
		{
			List<object> list = new List<object>();
			
			for(int i = 0; i < Count; i++)
				list.Add(this[i]);
			
			return list;
		}
		
		public PontosUtilizadorList Clone()
		{
			return (PontosUtilizadorList)MemberwiseClone();
		}

		public bool Contains(PontosUtilizador item)
		{
			return IndexOf(item) != -1;
		}

        /// <summary>
        /// A null user leaves the list as it was.
        /// </summary>
        public void SelectByUtilizador(Utilizador Utilizador)
        {
            if (Utilizador == null)
                return;
            base.SelectByUtilizador(Utilizador.ID);
        }

        public void ListarPontos()
        {
            ListPontos();
        }
		
		/// <summary>
		/// Linear scan that stops at the first match; returns -1 when the ID is absent.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int ret = -1;
			for(int i = 0; i < Count && ret == -1; i++)
				if(this[i].ID == ID)
					ret = i;
			return ret;
		}
	
		/// <summary>
		/// Matches by ID, so Contains also finds a different instance with the same ID.
		/// </summary>
		public int IndexOf(PontosUtilizador item)
		{
			if(item == null)
				return -1;
			return IndexOfID(item.ID);
		}

        public static PontosUtilizadorList SelectAll(Sige3Database db)
        {
            PontosUtilizadorList lst = new PontosUtilizadorList(db);
            lst.SelectAll();
            return lst;
        }

        /// <summary>
        /// Returns silently when the user or product is null or the product has no points entry.
        /// Otherwise it credits the Credito of the first entry and adds the row to this list only
        /// when Update succeeds.
        /// </summary>
        public void Adicionar(Utilizador ut, QuabeLor.Business.Produtos.Produto p, string descricao)
        {
            if (ut == null)
                return;
            if (p == null)
                return;

            PontosProdutoList lst = new PontosProdutoList(Database);
            lst.SelectByProduto(p);
            if (lst.Count == 0)
                return;

            PontosProduto pp = lst[0];

            PontosUtilizador pu = new PontosUtilizador(Database);
            pu.InsertTemp();
            pu.deleted = Deleteds.NotDeleted;
            pu.refUtilizador = ut.UtilizadorID;
            pu.Pontos = pp.Credito;
            pu.Data = Sige3AppBase.Now;
            pu.Descricao = descricao;
            if (pu.Update())
                Add(pu);
        }

        /// <summary>
        /// Converts every row of a fresh full load. Each ConverterResult is discarded, so failures
        /// are not reported to the caller.
        /// </summary>
        public static void Converter(bool TransStart, Sige3Database db)
        {
            PontosUtilizadorList lst = new PontosUtilizadorList(db);
            lst.SelectAll();
            foreach (PontosUtilizador pu in lst)
            {
                pu.Converter(TransStart);
            }
        }

        /// <summary>
        /// Filled by ListPontos rather than SelectAll.
        /// </summary>
        public static PontosUtilizadorList GetListarPontos()
        {
            PontosUtilizadorList lst = new PontosUtilizadorList(Sige3AppBase.Database);
            lst.ListarPontos();
            return lst;
        }
    }
}
