/*
 * A canteen list offers count, indexing and enumeration over Refeitorio, plus membership and
 * position lookups by canteen object or by ID.
 */
using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A list of canteens (RefeitorioList).
    /// </summary>
    public interface ItblRefeitorioList : IEnumerable<Refeitorio>
    {
        int Count { get; }
        Refeitorio this[int index] { get; }
        bool Contains(ItblRefeitorio item);
        bool Contains(long ID);
        int IndexOf(ItblRefeitorio item);
    }
}
