/*
 * Holds posto–refeitorio links and answers questions about them: which refeitorios a posto uses,
 * their names joined into one string, and where a given link or refeitorio sits in the list.
 * GetByPosto and GetRefeitoriosNomeByPosto build their lists through Sige3AppBase.Database.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    /// <summary>
	/// Classe para listar registos da tabela ConfigRefeitorioPostoLocal.
	/// </summary>
	public class ConfigRefeitorioPostoLocalList : corConfigRefeitorioPostoLocalList<ConfigRefeitorioPostoLocal>
	{
		public ConfigRefeitorioPostoLocalList(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
		{
		}

		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		
		private List<object> GetAsGeneric()
		{
			List<object> genList = new List<object>();
			for (int i = 0; i < Count; i++)
				genList.Add(this[i]);
			
			return genList;
		}

		protected override ConfigRefeitorioPostoLocal CreateItem(Sige3Database database)
		{
			return new ConfigRefeitorioPostoLocal(database);
		} 

		/// <summary>
		/// Shallow copy of the list object; the records are shared.
		/// </summary>
		public ConfigRefeitorioPostoLocalList Clone()
		{
			return (ConfigRefeitorioPostoLocalList)MemberwiseClone();
		}
		
		public bool Contains(ConfigRefeitorioPostoLocal item)
		{
			return IndexOf(item) != -1;
		}

		/// <summary>
		/// p must not be null, because its ID is read directly.
		/// </summary>
		public void SelectByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto p)
		{
			SelectRowAllByPosto(p.ID);
		}

		public void SelectByPosto(long ID)
		{
			SelectRowAllByPosto(ID);
		}

		/// <summary>
		/// r must not be null, because its ID is read directly.
		/// </summary>
		public void SelectByRefeitorio(Refeitorio r)
		{
			SelectRowAllByRefeitorio(r.ID);
		}

		public void SelectByRefeitorio(long ID)
		{
			SelectRowAllByRefeitorio(ID);
		}

		public int IndexOfID(long ID) //NOT SIGE2
		{
			int ret = -1;
			for (int i = 0; i < Count && ret == -1; i++) if (this[i].ConfigRefeitorioPostoLocalID == ID) ret = i;
			return ret;
		}

		public int IndexOf(ConfigRefeitorioPostoLocal item) //NOT SIGE2
		{
			if (item == null) return -1;
			return IndexOfID(item.ConfigRefeitorioPostoLocalID);
		}

		public static ConfigRefeitorioPostoLocalList SelectAll(Sige3Database db)
		{
			ConfigRefeitorioPostoLocalList list = new ConfigRefeitorioPostoLocalList(db);
			list.SelectAll();
			return list;
		}

        public static ConfigRefeitorioPostoLocalList SelectByPosto(Sige3Database db, long PostoID)
		{
			ConfigRefeitorioPostoLocalList list = new ConfigRefeitorioPostoLocalList(db);
            list.SelectByPosto(PostoID);
			return list;
		}

        public static RefeitorioList GetRefeitorioByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
		{
            // A null posto is replaced by a newly constructed Posto, so the query runs with that
            // object's ID instead of throwing.
            if (posto == null)
                posto = new Postos.Posto(Sige3.Business.Sige3AppBase.Database);

            RefeitorioList refs = new RefeitorioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            ConfigRefeitorioPostoLocalList configRefs = new ConfigRefeitorioPostoLocalList(posto.Database);
            configRefs.SelectByPosto(posto);

            // Adds each link's Refeitorio in list order, which means one lookup per link.
            for (int i = 0; i < configRefs.Count; i++)
                refs.Add(configRefs[i].Refeitorio);

            return refs;
		}

        public static ConfigRefeitorioPostoLocalList GetByPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto)
        {
            ConfigRefeitorioPostoLocalList list = new ConfigRefeitorioPostoLocalList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByPosto(posto);
            return list;
        }

        internal int IndexOfRefeitorioID(long id)
        {
            // Compares the stored refRefeitorio, so no refeitorio is loaded. IndexOfRefeitorioNome
            // below loads one per item it compares.
            for (int i = 0; i < Count; i++)
                if (this[i].refRefeitorio == id)
                    return i;

            return -1;
        }

        internal int IndexOfRefeitorioNome(string nome)
        {
            // Each comparison reads RefeitorioNome, which loads the refeitorio on first use. A
            // link whose refeitorio is missing matches an empty nome.
            for (int i = 0; i < Count; i++)
                if (this[i].RefeitorioNome == nome)
                    return i;

            return -1;
        }

        public static string GetRefeitoriosNomeByPosto(long postoid)
        {
            string s = "";
            ConfigRefeitorioPostoLocalList l = new ConfigRefeitorioPostoLocalList(Sige3.Business.Sige3AppBase.Database);
            l.SelectByPosto(postoid);

            // Names "A" and "B" give "A; B; ", with a trailing separator. An empty first name adds
            // nothing, but an empty later name still adds "; " because s is already non-empty.
            for (int i = 0; i < l.Count; i++)
            {
                s += l[i].RefeitorioNome;
                if (s != "")
                    s += "; ";
            }

            return s;
        }
	}
}
