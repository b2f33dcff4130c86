/*
 * Model entity and list that are both bound to the application-wide database, so neither takes a
 * database argument. They implement the web custom object and list interfaces. ToString renders
 * Processo, Nome and NIF as one semicolon-separated line.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Modelos
{
    /// <summary>
    /// Entidade que representa a tabela tblModelo.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class Modelo : tblModelo, IWebCustomObject
    {
        
        public Modelo() : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Returns a new, empty ModeloList.
        /// </summary>
        public object GetListInstance()
        {
            return new ModeloList();
        }

        public System.Type GetMyType
        {
            get { return GetType(); }
        }
        public override string ToString()
        {
            
                // For example, Processo 12, Nome "A" and NIF "500" give "12;A;500". A null Nome or
                // NIF becomes an empty field between the separators.
                return string.Join(";", new[] { Processo.ToString(), Nome, NIF });
        
        }
    }

    /// <summary>
    /// Lista de Modelos.
    /// </summary>
    public class ModeloList : tblModeloList<Modelo>, IWebCustomList
    {
		/// <summary>
		/// Construtor da classe.
		/// </summary>
		public ModeloList()
            : base(Sige3AppBase.Database)
		{
		}

        /// <summary>
        /// Ignores the database passed in; items come from the parameterless constructor bound to
        /// the application database.
        /// </summary>
        protected override Modelo CreateItem(Sige3Database database)
        {
            return new Modelo();
        }
    }
}
