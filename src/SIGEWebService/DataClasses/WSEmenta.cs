/*
 * Exposes a RefeicaoInfo to the web service as a plain EntityWrapper, so it can be listed and
 * converted but has no Select, Insert or Update of its own. Each property reads and writes the
 * matching entity member directly. GetByDatas is the only query and returns the rows between two
 * dates from RefeicaoInfoList. The implicit operators convert both ways and map null to null.
 */
using QuabeLor.Business.Agenda;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;


namespace SIGEWebService.DataClasses
{
    public class WSEmenta : EntityWrapper<RefeicaoInfo>
    {
        public WSEmenta() : base() 
        { 
            // The default constructor creates an empty RefeicaoInfo on the shared application
            // database, which Convert then replaces with the listed item.
            Entity = new RefeicaoInfo(Sige3AppBase.Database); 
        }
        public WSEmenta(RefeicaoInfo iten) : base(iten) { }

        public static List<WSEmenta> Convert(List<RefeicaoInfo> lista) 
        {
            return Convert<WSEmenta>(lista);
        }
        public static implicit operator WSEmenta(RefeicaoInfo item)
        { 
            if (item == null) return null;
            return new WSEmenta(item);
        }
        public static implicit operator RefeicaoInfo(WSEmenta item)
        { 
            if (item == null) return null;
            return item.Entity;
        }

        public string Prato
        {
            get { return Entity.Prato; }
            set { Entity.Prato = value; }
        }

        public string Sobremesa
        {
            get { return Entity.Sobremesa; }
            set { Entity.Sobremesa = value; }
        }

        public string Sopa
        {
            get { return Entity.Sopa; }
            set { Entity.Sopa = value; }
        }

        public string Titulo
        {
            get { return Entity.Titulo; }
            set { Entity.Titulo = value; }
        }

        public DateTime Dia
        {
            get { return Entity.Dia; }
            set { Entity.Dia = value; }
        }

        public string ProdutoExternalID
        {
            // The product is given by external id, and the period by external id and also by
            // numeric id and type, all held on the entity as set.
            get { return Entity.ProdutoExternalID; }
            set { Entity.ProdutoExternalID = value; }
        }

        public string PeriodoExternalID
        {
            get { return Entity.PeriodoExternalID; }
            set { Entity.PeriodoExternalID = value; }
        }

        public int PeriodoID
        {
            get { return Entity.PeriodoID; }
            set { Entity.PeriodoID = value; }
        }

        public int PeriodoTipo
        {
            get { return Entity.PeriodoTipo; }
            set { Entity.PeriodoTipo = value; }
        }

        public long RefeitorioID
        {
            // Maps the entity's refRefeitorio reference.
            get { return Entity.refRefeitorio; }
            set { Entity.refRefeitorio = value; }
        }

        public int MISI
        {
            get { return Entity.MISI; }
            set { Entity.MISI = value; }
        }

        public static List<WSEmenta> GetByDatas(DateTime dataInicio, DateTime dataFim)
        {
            // The date range is passed unchanged to RefeicaoInfoList.GetByDatas, and each result
            // is wrapped.
            return Convert(RefeicaoInfoList.GetByDatas(dataInicio, dataFim));
        }
    }
}
