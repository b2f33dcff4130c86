/*
 * Provides an abstract list of tblRefeicao entities over Sige3Database; every method loads rows by
 * passing one stored procedure name and a positional argument array to LoadFromSP. The plain
 * SelectByref methods each pass a single long reference. The clist_ methods pass combinations of
 * user, date, refeitorio, period, product, document and type values. The array order is what binds
 * each value to a procedure parameter, so renaming or reordering a C# parameter must leave the
 * array in the procedure's order.
 */
using System;
using System.Data.Common;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
public abstract class tblRefeicaoList<T> : DBEntityListBase<T,Sige3Database> where T : tblRefeicao
{
 	public tblRefeicaoList(Sige3Database Database):base(Database)
	{}
	
  public void SelectByrefUtilizador(long refUtilizador)
  {
    LoadFromSP("tblRefeicao_SelectByrefUtilizador", new object[]{refUtilizador});
  }
  public void SelectByrefTurma(long refTurma)
  {
    LoadFromSP("tblRefeicao_SelectByrefTurma", new object[]{refTurma});
  }
  public void SelectByrefEscalao(long refEscalao)
  {
    LoadFromSP("tblRefeicao_SelectByrefEscalao", new object[]{refEscalao});
  }
  public void SelectByrefEstabelecimento(long refEstabelecimento)
  {
    LoadFromSP("tblRefeicao_SelectByrefEstabelecimento", new object[]{refEstabelecimento});
  }
  public void SelectByrefAnoLectivo(long refAnoLectivo)
  {
    LoadFromSP("tblRefeicao_SelectByrefAnoLectivo", new object[]{refAnoLectivo});
  }
  public void SelectByrefRefeitorio(long refRefeitorio)
  {
    LoadFromSP("tblRefeicao_SelectByrefRefeitorio", new object[]{refRefeitorio});
  }
  public void SelectByrefPeriodo(long refPeriodo)
  {
    LoadFromSP("tblRefeicao_SelectByrefPeriodo", new object[]{refPeriodo});
  }
  public void SelectByrefProduto(long refProduto)
  {
    LoadFromSP("tblRefeicao_SelectByrefProduto", new object[]{refProduto});
  }
  /// <summary>
  /// Sends five filters in the order UtilizadorID, Data, RefeitorioID, PeriodoID, ProdutoID.
  /// SelectForConsumoGeralPeriodoData below sends only Data and PeriodoID.
  /// </summary>
  public void SelectForConsumo(long UtilizadorID, DateTime Data, long RefeitorioID, long PeriodoID, long ProdutoID)
  {
    LoadFromSP("tblRefeicao_clist_SelectForConsumo", new object[]{UtilizadorID, Data, RefeitorioID, PeriodoID, ProdutoID});
  }
  public void SelectForConsumoGeralPeriodoData(DateTime Data, long PeriodoID)
  {
    LoadFromSP("tblRefeicao_clist_SelectForConsumoGeralPeriodoData", new object[]{Data, PeriodoID});
  }
  /// <summary>
  /// Sends Data first, then RefeitorioID and PeriodoID; the restriction logic the name refers to
  /// sits in the procedure.
  /// </summary>
  public void SelectRowByDataRefeitorioPeriodoRestricoes(DateTime Data, long RefeitorioID, long PeriodoID)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByDataRefeitorioPeriodoRestricoes", new object[]{Data, RefeitorioID, PeriodoID});
  }
  public void SelectRowByDatas(DateTime Inicio, DateTime Fim)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByDatas", new object[]{Inicio, Fim});
  }
  /// <summary>
  /// Both this method and SelectRowByDocumentoLinha take a parameter named ID. The procedure name
  /// alone determines what that ID is matched against.
  /// </summary>
  public void SelectRowByDocumento(long ID)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByDocumento", new object[]{ID});
  }
  public void SelectRowByDocumentoLinha(long ID)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByDocumentoLinha", new object[]{ID});
  }
  public void SelectRowByNaoExportadas(DateTime datai, DateTime dataf)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByNaoExportadas", new object[]{datai, dataf});
  }
  /// <summary>
  /// Here ID comes before Data in the array, unlike SelectForConsumoGeralPeriodoData, which sends
  /// Data first.
  /// </summary>
  public void SelectRowByPeriodoData(long ID, DateTime Data)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByPeriodoData", new object[]{ID, Data});
  }
  public void SelectRowByProlongamentosDatas(DateTime data)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByProlongamentosDatas", new object[]{data});
  }
  public void SelectRowByRefeicaoComMulta(DateTime data)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByRefeicaoComMulta", new object[]{data});
  }
  /// <summary>
  /// tipo1 and tipo2 are forwarded as two separate values after ID. SelectRowByUtilizadorData
  /// places Data between ID and them.
  /// </summary>
  public void SelectRowByUtilizador(long ID, int tipo1, int tipo2)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizador", new object[]{ID, tipo1, tipo2});
  }
  public void SelectRowByUtilizadorData(long ID, DateTime Data, int tipo1, int tipo2)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorData", new object[]{ID, Data, tipo1, tipo2});
  }
  public void SelectRowByUtilizadorDataNotConsumo(long ID, DateTime data, long periodoid)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorDataNotConsumo", new object[]{ID, data, periodoid});
  }
  /// <summary>
  /// Sends five values in the order ID, data, periodoid, refeitorioid, produtoid. This differs from
  /// SelectForConsumo, where the refeitorio comes before the period.
  /// </summary>
  public void SelectRowByUtilizadorDataPeriodoRefeitorioProdutoParaAnular(long ID, DateTime data, long periodoid, long refeitorioid, long produtoid)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorDataPeriodoRefeitorioProdutoParaAnular", new object[]{ID, data, periodoid, refeitorioid, produtoid});
  }
  public void SelectRowByUtilizadorDatas(long userid, DateTime Inicio, DateTime Fim)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorDatas", new object[]{userid, Inicio, Fim});
  }
  /// <summary>
  /// Sends userid, then indetificadorRefeicao, to the procedure spelled the same way.
  /// </summary>
  public void SelectRowByIndetificadorRefeicao(long userid, long indetificadorRefeicao)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByIndetificadorRefeicao", new object[]{userid, indetificadorRefeicao});
  }
  public void SelectRowByUtilizadorOrderData(long ID)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorOrderData", new object[]{ID});
  }
  /// <summary>
  /// Has the same signature as the history list's method of this name, but targets the tblRefeicao
  /// procedure.
  /// </summary>
  public void SelectRowByUtilizadorRefeicaoParaAnular(long utid, int tipo)
  {
    LoadFromSP("tblRefeicao_clist_SelectRowByUtilizadorRefeicaoParaAnular", new object[]{utid, tipo});
  }
}
}
