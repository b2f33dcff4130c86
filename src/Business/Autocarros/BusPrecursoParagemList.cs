/*
 * Loads rows linking BusPrecurso to BusParagem and rewrites the stop sequence of a BusPrecurso.
 * SelectByPrecurso uses a keyed query and sorts by Ordem. SelectByPrecursoID and SelectByParagem
 * load every row and filter in memory. SaveAll flags the existing links as deleted and inserts one
 * new row per item of the given BusParagem list, numbering Ordem from 1.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Autocarros;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Autocarros
{
    public class BusPrecursoParagemList : tblBusPrecursoParagemList<BusPrecursoParagem>
    {
        public BusPrecursoParagemList(Sige3Database db)
            : base(db)
        { }

        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<Object> GetAsGeneric()
        {
            List<Object> Lista = new List<object>();
            for (int I = 0; I < Count; I++) Lista.Add(this[I]);
            return Lista;
        }

        public new BusPrecursoParagemList Clone()
        {
            return (BusPrecursoParagemList)this.MemberwiseClone();
        }

        public bool Contains(BusPrecursoParagem item)
        {
            return (this.IndexOf(item) != -1);
        }
        public void SelectByPrecursoID(long ID)
        {
            // Loads every row, then drops rows for other IDs. Walking from the end keeps RemoveAt
            // from shifting rows not yet checked.
            SelectRowAll1();

            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refPrecurso != ID)
                {
                    RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Obtem uma lista com as paragens de determinado precurso
        /// </summary>
        /// <param name="bp"></param>
        public void SelectByPrecurso(BusPrecurso bp)
        {
            if (bp == null) return;
            SelectByrefPrecurso(bp.ID);
            // Sorts by Ordem ascending: rows with Ordem 3, 1, 2 end up as 1, 2, 3.
            Sort((p,j)=>Comparer<int>.Default.Compare(p.Ordem,j.Ordem));
        }

        public void SelectByParagem(BusParagem bp)
        {
            if (bp == null) return;
            SelectRowAll1();

            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refParagem != bp.ID)
                {
                    RemoveAt(i);
                }
            }
        }

        public int IndexOfID(long ID)
        {
            int Index = -1;
            for (int I = 0; I < this.Count && Index == -1; I++) if (this[I].ID == ID) Index = I;
            return Index;
        }

        public int IndexOf(BusPrecursoParagem item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Grava a lista no precurso, coloca os a deleted na tabela
        /// </summary>
        /// <param name="busParagemList"></param>
        /// <param name="busprecurso"></param>
        public void SaveAll(BusParagemList busParagemList, BusPrecurso busprecurso)
        {
            // Old links stay as rows flagged Deleted rather than being removed, and none is
            // reused.
            SelectByPrecurso(busprecurso);

            for (int i = 0; i < Count; i++)
            {
                this[i].deleted = Deleteds.Deleted;
                this[i].Update();
                
            }
            for (int i = 0; i < busParagemList.Count; i++)
            {
                BusPrecursoParagem bpl = new BusPrecursoParagem(Sige3AppBase.Database);
                // Creates the row first; the Update below then writes its fields.
                bpl.InsertTemp();
                bpl.refPrecurso = busprecurso.PrecursoID;
                // Ordem follows the list position from 1, so the third stop gets Ordem 3.
                bpl.Ordem = i + 1;
                bpl.refParagem = busParagemList[i].ID;                
                bpl.deleted = Deleteds.NotDeleted;
                bpl.Update();

            }
        }

        /// <summary>
        /// Index of the first row pointing at that BusParagem ID, or -1.
        /// </summary>
        internal int IndexOfParagemID(long ID)
        {
            int Index = -1;
            for (int I = 0; I < this.Count && Index == -1; I++) if (this[I].refParagem == ID) Index = I;
            return Index;
        }
        protected override BusPrecursoParagem CreateItem(Sige3Database database)
    {
        return new BusPrecursoParagem(database);
    }
}
}
