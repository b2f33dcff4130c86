/*
 * Gathers one user's penalty days for a working week as Monday to Friday flags plus a list of
 * unsaved RefeicaoPenalizacao objects, and exposes this through the entity, parsing, web and list
 * interfaces. FillLista turns the flags into entries dated from Inicio. Add works the other way,
 * appending an entry and setting the flag for that entry's weekday. The object is valid when it
 * has a user and at least one flag set. Insert, Update and UpdateOrInsert only report that check
 * as 1 or 0 and write nothing. The list class answers searches in memory, and its loaders and sort
 * methods have empty bodies.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Applications;
using QuabeLor.Business.RefeicaoPenalizacaos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.RefeicaoPenalizacoes
{
    #region Entity

    public class UtilizadorPenalizacaoSemana : IDBEntityBase, IParsable,IWebObject,IDBList
    {
        public DateTime Inicio { get; set; }

        private long _refUtilizador;
        /// <summary>
        /// Setting the reference loads the user by ID, so each assignment reads the database; the
        /// Utilizador setter writes the field directly and avoids that lookup.
        /// </summary>
        public long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; _Utilizador = Utilizador.GetByID( value); }
        }

        /// <summary>
        /// Offsets 0 to 4 treat Inicio as the Monday. For example, Inicio on Monday the 3rd with
        /// Ter and Qui set adds the 4th and the 6th. Each call appends again, so calling it twice
        /// doubles the entries.
        /// </summary>
        public void FillLista()
        {
            if (Seg) Add(Inicio);
            if (Ter) Add(Inicio.AddDays(1));
            if (Qua) Add(Inicio.AddDays(2));
            if (Qui) Add(Inicio.AddDays(3));
            if (Sex) Add(Inicio.AddDays(4));
        }




        /// <summary>
        /// db is not used; chaining to the parameterless constructor ensures Lista is never null.
        /// </summary>
        public UtilizadorPenalizacaoSemana(Sige3Database dB)
            : this()
        { }

        public UtilizadorPenalizacaoSemana(){
            Lista = new List<RefeicaoPenalizacao>();
        }

        public List<RefeicaoPenalizacao> Lista { get; set; }

        /// <summary>
        /// Assigning refUtilizador reloads the user by ID and replaces the object just stored; a
        /// null utilizador throws on utilizador.ID.
        /// </summary>
        public UtilizadorPenalizacaoSemana(Utilizador utilizador)
        {
            _Utilizador = utilizador; refUtilizador = utilizador.ID;
            Lista = new List<RefeicaoPenalizacao>();
        }

        private Utilizador _Utilizador;
        public Utilizador Utilizador
        {
            get { return _Utilizador; }
            set { _Utilizador = value; _refUtilizador = (value == null ? 0 : value.ID) ; }
        }

        public string Nome
        {
            get { return Utilizador == null ? "" : Utilizador.Nome; }
        }

        public bool Seg { get; set; }

        public bool Ter { get; set; }

        public bool Qua { get; set; }

        public bool Qui { get; set; }

        public bool Sex { get; set; }

        /// <summary>
        /// The entry takes the user as it is at call time. Saturday and Sunday dates are added to
        /// Lista but set no flag.
        /// </summary>
        public void Add( DateTime data)
        {
            RefeicaoPenalizacao rp = new RefeicaoPenalizacao(Sige3AppBase.Database);
            rp.Utilizador = Utilizador;
            rp.Data = data;
            Lista.Add(rp);

            switch (data.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    Seg = true;
                    break;

                case DayOfWeek.Tuesday:
                    Ter = true;
                    break;

                case DayOfWeek.Wednesday:
                    Qua = true;
                    break;

                case DayOfWeek.Thursday:
                    Qui = true;
                    break;

                case DayOfWeek.Friday:
                    Sex = true;
                    break;
            }
        }

        public bool CanDelete()
        {
            return true;
        }

        public bool CanUpdate()
        {
            return NoError;
        }

        public bool Delete()
        {
            return true;
        }

        /// <summary>
        /// Always 0, and assignments are discarded, so every item in a list shares ID 0.
        /// </summary>
        public long ID
        {
            get
            {
                return 0;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Nothing is persisted; 1 means the week passed CanUpdate.
        /// </summary>
        public long Insert()
        {
            return CanUpdate()? 1 :0;
        }

        public long InsertTemp()
        {
            return 1;
        }

        public bool Select(long ID)
        {
            return true;
        }

        public bool Update()
        {
          return CanUpdate();
        }

        public bool UpdateRow()
        {
            throw new NotImplementedException();
        }

        public IDBEntityListBase GetListInstance()
        {
           return new UtilizadorPenalizacaoSemanaList();
        }

        public string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        public object Parse(string s)
        {
           return null;
        }

        /// <summary>
        /// Valid only with a user and at least one weekday flag set.
        /// </summary>
        public bool NoError
        {
            get { return Utilizador != null && (Seg || Ter || Qua || Qui || Sex) ;}
        }

        /// <summary>
        /// The user check comes first, so a week with neither a user nor a day reports only the
        /// missing user.
        /// </summary>
        public string ErrorMsg()
        {
            if(Utilizador== null)
                return MioResources.Utilizador_nulo;
            if (!Seg && !Ter && !Qua && !Qui && !Sex)
                return MioResources.TemDeSelecionarDia;
            return "";
        }

        #region IDBEntity Members


        public long UpdateOrInsert()
        {
                return CanUpdate() ? 1 : 0;
        }

        public Deleteds deleted
        {
            get
            {
                return Deleteds.NotDeleted ;
            }
            set
            {
                
            }
        }

        public bool UpdateNeeded(object obj)
        {
            return false;
        }

        #endregion

        public string GetString()
        {
            return Nome;
        }
    }
    #endregion



    #region "List" class

    public class UtilizadorPenalizacaoSemanaList : List<UtilizadorPenalizacaoSemana>, IDBEntityListBase
    {
        #region IDBEntityListBase Members

        public List<object> AsGeneric
        {
            // Builds a new list on each read, so changes to it do not reach this list.
            get { return ConvertAll( p => (object) p); }
        }

        /// <summary>
        /// Since every item has ID 0, this is true only for ID 0 on a non-empty list.
        /// </summary>
        public bool Contains(long ID)
        {
            return Exists(p => p.ID == ID);
        }

        public int IndexOfID(long ID)
        {
            return FindIndex(p => p.ID == ID);
        }        

        public void SelectAll()
        {
            
        }

        public void SelectAllIncludingDeleteds()
        {
            
        }

        public string ItemTypeName
        {
            get { return "UtilizadorPenalizacaoSemana"; }
        }

        public Type ItemType
        {
            get { return typeof(UtilizadorPenalizacaoSemana); }
        }

        public void Sort<J>(Func<string, J> propertyGetter) where J : class, IDBEntityBase
        {
        }

        public void Sort(string propertyName)
        {
            
        }

        public int Pages
        {
            get
            {
                return 0;
            }
            set
            { 
                
            }
        }

        #endregion
    }
    #endregion
}
