/*
 * Wraps the meal table record and its list. The list loads the meals in a date range and gives
 * every loaded meal one shared menu list. The Prato, Sopa and Sobremesa properties use that menu
 * list to turn stored menu references into titles. Meals built any other way have no menu list and
 * report empty titles.
 */
using System;

using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor;
namespace QuabeLor.Business.Agenda
{
    public class RefeicaoInfo : tblRefeicaoInfo
    {
	    public RefeicaoInfo(Sige3Database db) : base(db)
	    {
	    }


        #region PlainProperties
        /// <summary>
        /// Set by GetByDatas, where one instance is shared by every meal of the same load, so
        /// changing its contents affects all of them.
        /// </summary>
        internal RefeicaoEmentaList Ementas { get; set; }
        /// <summary>
        /// Looks up refEmentaPrato1 by ID in Ementas and returns that entry's Titulo. It returns ""
        /// when Ementas is null or empty or no entry matches. The setter discards any value.
        /// </summary>
        public string Prato
        {
            get
            {
                if (Ementas == null || Ementas.Count == 0)
                    return "";

                RefeicaoEmenta re = Ementas.Find(p => p.ID == this.refEmentaPrato1);
                if (re == null)
                    return "";
                return re.Titulo;
            }
            set { }
        }
        /// <summary>
        /// Same lookup as Prato, keyed by refEmentaSopa.
        /// </summary>
        public string Sopa
        {
            get
            {
                if (Ementas == null || Ementas.Count == 0)
                    return "";

                RefeicaoEmenta re = Ementas.Find(p => p.ID == this.refEmentaSopa);
                if (re == null)
                    return "";
                return re.Titulo;
            }
            set { }
        }
        /// <summary>
        /// Same lookup as Prato, keyed by refEmentaSobremesa.
        /// </summary>
        public string Sobremesa
        {
            get
            {
                if (Ementas == null || Ementas.Count == 0)
                    return "";

                RefeicaoEmenta re = Ementas.Find(p => p.ID == this.refEmentaSobremesa);
                if (re == null)
                    return "";
                return re.Titulo;
            }
            set { }
        }


		#endregion PlainProperties


        #region OTJ2

        /// <summary>
        /// Shallow copy; the copy shares the Ementas list.
        /// </summary>
        public RefeicaoInfo Clone()
    	{
    		return (RefeicaoInfo)MemberwiseClone();
    	}

    	private void ClearPointers()
    	{
    	}



        #endregion OTJ2
    }




    public class RefeicaoInfoList : tblRefeicaoInfoList<RefeicaoInfo>
    {

    	public RefeicaoInfoList(Sige3Database db) : base(db)
    	{
    	}

        public RefeicaoInfoList Clone()
    	{
    		// Memberwise copy: the list's reference fields are copied as references, not
    		// duplicated.
    		return (RefeicaoInfoList)MemberwiseClone();
    	}

        public bool Contains(RefeicaoInfo item)
    	{
    		return IndexOf(item) != -1;
    	}


        #region Cached
        /// <summary>
        /// Loads the meals between the two dates. It fetches all menu entries only when at least
        /// one meal was found, so an empty range skips the menu fetch.
        /// </summary>
        public static RefeicaoInfoList GetByDatas(DateTime datai,DateTime dataf)
        {
            RefeicaoInfoList bdc = new RefeicaoInfoList(Sige3AppBase.Database);
            bdc.SelectByDatas(datai, dataf);

            if (bdc.Count > 0)
            {
                RefeicaoEmentaList lst = RefeicaoEmentaList.GetAll();
                foreach (RefeicaoInfo rec in bdc)
                {
                    rec.Ementas = lst;
                }
            }
            return bdc;
        }
        #endregion Cached

        protected override RefeicaoInfo CreateItem(Sige3Database database)
        {
            return new RefeicaoInfo(database);
        }
    }
}
