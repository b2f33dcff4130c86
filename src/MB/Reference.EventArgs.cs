/*
 * These classes carry the outcome of an asynchronous web-service operation to its completion
 * handler. Each one derives from AsyncCompletedEventArgs and only forwards the three standard
 * values to it: a handler reads Error for a failure, Cancelled for a call that was stopped, and
 * UserState to tell apart calls started with different tokens. Every constructor is internal, so
 * only code in this assembly creates these objects, while handlers elsewhere only receive them.
 * RaiseExceptionIfNecessary rethrows a stored Error wrapped in TargetInvocationException, or
 * throws InvalidOperationException when Cancelled is true.
 */
namespace QuabeLor.MB {
    
    // Results of the asynchronous calls of MutibancoWebService (the *CompletedEventHandler
    // delegates in MB.cs); the application makes only synchronous calls.
    
    /// <remarks/>
    public partial class CALTEVIAProcessaClientesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A null exception with cancelled set to false means the call completed normally.
        /// </summary>
        internal CALTEVIAProcessaClientesCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetReferenciaByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The arguments reach the base in the same order they arrive: exception, cancelled,
        /// userState.
        /// </summary>
        internal GetReferenciaByUserCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetReferenciaByUserEntidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// userState is kept as given, so it is null when the call was started without a token.
        /// </summary>
        internal GetReferenciaByUserEntidadeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetReferenciaListByEntidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The name pairs this class with the GetReferenciaListByEntidade operation of
        /// MutibancoWebService. Error returns exactly the exception passed here.
        /// </summary>
        internal GetReferenciaListByEntidadeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetReferenciaListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// When cancelled is true, RaiseExceptionIfNecessary throws InvalidOperationException even
        /// if exception is null.
        /// </summary>
        internal GetReferenciaListByUserCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetTerceiroByNIFCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// If both an exception and cancelled are given, RaiseExceptionIfNecessary checks Error
        /// first and throws TargetInvocationException.
        /// </summary>
        internal GetTerceiroByNIFCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetTerceiroByReferenciaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// This constructor stores nothing itself; all three values go to the
        /// AsyncCompletedEventArgs base.
        /// </summary>
        internal GetTerceiroByReferenciaCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetTerceiroByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Because the constructor is internal, a handler in another assembly can read this object
        /// but cannot construct one.
        /// </summary>
        internal GetTerceiroByUserCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetTerceirosAlteradosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Error is null after a successful call, and a handler should test it before acting on the
        /// outcome.
        /// </summary>
        internal GetTerceirosAlteradosCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetUserByContratoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetUserByContratoCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetUserBySysIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// A handler that started several calls with one token cannot tell them apart through
        /// UserState.
        /// </summary>
        internal GetUserBySysIDCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class GetUtilizadoresAlteradosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetUtilizadoresAlteradosCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class InsertOrUpdateClienteReferenciaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Cancelled is read-only after construction, so the value given here is the one every
        /// handler sees.
        /// </summary>
        internal InsertOrUpdateClienteReferenciaCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class InsertOrUpdateUtilizadorReferenciasByReferenciaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal InsertOrUpdateUtilizadorReferenciasByReferenciaCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class InsertOrUpdateUtilizadorReferenciasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal InsertOrUpdateUtilizadorReferenciasCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class MarcarCarregamentosComoProcessadosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The name pairs this class with MarcarCarregamentosComoProcessados, whose synchronous
        /// form returns a bool.
        /// </summary>
        internal MarcarCarregamentosComoProcessadosCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class MudaAnoFacurasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal MudaAnoFacurasCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class ProcessarReferenciasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// When exception is not null, RaiseExceptionIfNecessary keeps it as the InnerException of
        /// the TargetInvocationException it throws.
        /// </summary>
        internal ProcessarReferenciasCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class RegistaAdesaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The name pairs this class with RegistaAdesao, whose synchronous form returns a
        /// WSReferencia.
        /// </summary>
        internal RegistaAdesaoCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    public partial class ReinscreverUtilizadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Like every class here, this one takes the three values in the same order and adds no
        /// checks of its own.
        /// </summary>
        internal ReinscreverUtilizadorCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
