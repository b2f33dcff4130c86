/*
 * Business classes for pending sales and their delivery lists, each wrapping the parent object
 * passed to its constructor. Where a class overrides a factory, it builds the new document line or
 * delivery list on the parent's Database, so created objects use the same database as their
 * parent. The two delivery-list business classes add nothing beyond their constructors.
 */
using QuabeLor.Business.VendasPendentes.Data;

using QuabeLor.Business.VendasPendentes;

using QuabeLor.Business.Documentos;



using QuabeLor.Business.Pendentes.Vendas;

namespace QuabeLor.Sige3.VendasPendentes

{
	#region VendaPendenteBUSBusiness

	public class VendaPendenteBUSBusiness: VendaPendenteBUSBusinessBase

	{

		public VendaPendenteBUSBusiness(QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUS parent) : base(parent) { }

		/// <summary>
		/// Hides the base _parent with a view cast to the parent type the constructor accepts, so
		/// members such as Database can be read without casting at each use. The cast throws if
		/// base._parent holds another type.
		/// </summary>
		protected new QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUS _parent

		{

			get { return (QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUS) base._parent; }

		}

		/// <summary>
		/// New document lines are DocumentoLinha objects on the parent's database.
		/// </summary>
		protected override ItblDocumentoLinha NewDocumentoLinha()

		{

			return new QuabeLor.Business.Documentos.DocumentoLinha(_parent.Database);

		}

		/// <summary>
		/// The BUS variant creates VendaPendenteEntregaBUSList for its deliveries, bound to the
		/// parent's database.
		/// </summary>
		public override ItblVendaPendenteEntregaBUSList NewVendaPendenteEntregaBUSList()

		{

			return new VendaPendenteEntregaBUSList(_parent.Database);

		}

	} // VendaPendenteBUSBusiness

	#endregion VendaPendenteBUSBusiness

	#region VendaPendenteBusiness

	public class VendaPendenteBusiness: VendaPendenteBusinessBase

	{

		public VendaPendenteBusiness(QuabeLor.Business.Pendentes.Vendas.VendaPendente parent) : base(parent) { }

		protected new QuabeLor.Business.Pendentes.Vendas.VendaPendente _parent

		{

			get {return (QuabeLor.Business.Pendentes.Vendas.VendaPendente) base._parent;}

		}



		protected override ItblDocumentoLinha NewDocumentoLinha()

		{

			return new QuabeLor.Business.Documentos.DocumentoLinha(_parent.Database);

		}



		/// <summary>
		/// The non-BUS sale creates VendaPendenteEntregaList rather than the BUS delivery list.
		/// </summary>
		public override ItblVendaPendenteEntregaList NewVendaPendenteEntregaList()

		{

			return new VendaPendenteEntregaList(_parent.Database);

		}

	} // VendaPendenteBusiness

	#endregion VendaPendenteBusiness

	#region VendaPendenteBUSListBusiness

	public class VendaPendenteBUSListBusiness: VendaPendenteBUSListBusinessBase

	{

		public VendaPendenteBUSListBusiness(VendaPendenteBUSList parent) : base(parent) {}

		/// <summary>
		/// Unlike the single-sale classes, the list business classes expose the typed _parent as
		/// public.
		/// </summary>
		public new VendaPendenteBUSList _parent

		{

			get {return (VendaPendenteBUSList) base._parent;}

		}

		public override ItblVendaPendenteEntregaBUSList NewVendaPendenteEntregaBUSList()

		{

			return new VendaPendenteEntregaBUSList(_parent.Database);

		}

	} // VendaPendenteBUSListBusiness

	#endregion VendaPendenteBUSListBusiness

	#region VendaPendenteEntregaBUSListBusiness

	public class VendaPendenteEntregaBUSListBusiness: VendaPendenteEntregaBUSListBusinessBase

	{

		/// <summary>
		/// Only forwards the parent to the base constructor.
		/// </summary>
		public VendaPendenteEntregaBUSListBusiness(VendaPendenteEntregaBUSList parent) : base(parent) {}

	} // VendaPendenteEntregaBUSListBusiness

	#endregion VendaPendenteEntregaBUSListBusiness

	#region VendaPendenteEntregaListBusiness

	public class VendaPendenteEntregaListBusiness: VendaPendenteEntregaListBusinessBase

	{

		public VendaPendenteEntregaListBusiness(VendaPendenteEntregaList parent) : base(parent) {}

	} // VendaPendenteEntregaListBusiness

	#endregion VendaPendenteEntregaListBusiness

	#region VendaPendenteListBusiness

	public class VendaPendenteListBusiness: VendaPendenteListBusinessBase

	{

		public VendaPendenteListBusiness(QuabeLor.Business.Pendentes.Vendas.VendaPendenteList parent) : base(parent) {}

		public new QuabeLor.Business.Pendentes.Vendas.VendaPendenteList _parent

		{

			get {return (QuabeLor.Business.Pendentes.Vendas.VendaPendenteList) base._parent;}

		}

		/// <summary>
		/// Builds the same delivery-list type as VendaPendenteBusiness, on the database of the
		/// parent list.
		/// </summary>
		public override ItblVendaPendenteEntregaList NewVendaPendenteEntregaList()
		{
			return new VendaPendenteEntregaList(_parent.Database);
		}

	} // VendaPendenteListBusiness

	#endregion VendaPendenteListBusiness

} // Namespace
