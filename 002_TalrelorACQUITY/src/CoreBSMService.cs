/*
 * Client-side SOAP proxy for an instrument service: each remote operation has a blocking method
 * plus a Begin/End pair, and all of them go through Invoke, BeginInvoke and EndInvoke inherited
 * through BaseWebService. Every call sends the system name first. The two Get operations return an
 * XML string taken from the first response slot, while the reset, flow, prime, seal-wash and stop
 * operations are declared one-way and return nothing. The only state is the endpoint Url set in
 * the constructor, which can be reassigned before calls.
 */
namespace Talrelor.ACQUITY {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BSMServiceSoap", Namespace="http://tempuri.org/")]
    public class CoreBSMService : BaseWebService {
        
        /// <remarks/>
        public CoreBSMService() {
            // Sets the default endpoint; each later Invoke or BeginInvoke goes to whatever Url
            // holds when it is called, so point it at another host first if needed.
            this.Url = "http://10.4.109.179/ICSWebServices/ACQ-BSM.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetControlStatusXml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetControlStatusXml(string systemname) {
            // Invoke names this attributed method, serializes the argument array as the wrapped
            // request element and blocks until the response arrives; a SOAP fault comes back as an
            // exception, not as a return value.
            object[] results = this.Invoke("GetControlStatusXml", new object[] {
                        systemname});
            // The response carries one value, so results holds a single element; the cast yields
            // null if the service sends no string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetControlStatusXml(string systemname, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking; the returned IAsyncResult must be passed
            // to EndGetControlStatusXml, and callback, if given, runs when the call completes.
            return this.BeginInvoke("GetControlStatusXml", new object[] {
                        systemname}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetControlStatusXml(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from it, then
            // gives the same one-element results array as the blocking form.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ResetInstrument", RequestNamespace="http://tempuri.org/", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetInstrument(string systemname) {
            // The attribute marks this operation OneWay, so no response body is read and there is
            // nothing to return.
            this.Invoke("ResetInstrument", new object[] {
                        systemname});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginResetInstrument(string systemname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetInstrument", new object[] {
                        systemname}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndResetInstrument(System.IAsyncResult asyncResult) {
            // Returns nothing even on success because the operation is one-way; call it to finish
            // the request and observe any error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetFlowParameters", RequestNamespace="http://tempuri.org/", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFlowParameters(string systemname, float flowRate, float compositionA, float compositionB, int solventA, int solventB) {
            // The array order must match this method's parameter list, since values are mapped to
            // request elements by position: flow rate, the two compositions, then the two solvent
            // selectors.
            this.Invoke("SetFlowParameters", new object[] {
                        systemname,
                        flowRate,
                        compositionA,
                        compositionB,
                        solventA,
                        solventB});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetFlowParameters(string systemname, float flowRate, float compositionA, float compositionB, int solventA, int solventB, System.AsyncCallback callback, object asyncState) {
            // Must carry the same six values in the same order as SetFlowParameters so both forms
            // build the same request.
            return this.BeginInvoke("SetFlowParameters", new object[] {
                        systemname,
                        flowRate,
                        compositionA,
                        compositionB,
                        solventA,
                        solventB}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSetFlowParameters(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrimePump", RequestNamespace="http://tempuri.org/", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PrimePump(string systemname, float duration, int SelectionA, int SelectionB) {
            // Duration goes out as a float and the two selections as ints; PrimePumpControl sends
            // 0 for a line it is not priming and the selected digit otherwise.
            this.Invoke("PrimePump", new object[] {
                        systemname,
                        duration,
                        SelectionA,
                        SelectionB});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrimePump(string systemname, float duration, int SelectionA, int SelectionB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrimePump", new object[] {
                        systemname,
                        duration,
                        SelectionA,
                        SelectionB}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPrimePump(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrimeSealWash", RequestNamespace="http://tempuri.org/", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PrimeSealWash(string systemname) {
            // Only the system name is sent; as with the other one-way calls, success means the
            // request was delivered, not that the wash finished.
            this.Invoke("PrimeSealWash", new object[] {
                        systemname});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPrimeSealWash(string systemname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PrimeSealWash", new object[] {
                        systemname}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPrimeSealWash(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StopPump", RequestNamespace="http://tempuri.org/", OneWay=true, Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StopPump(string systemname) {
            // Nothing in this proxy tracks pump state, so calling it repeatedly just sends
            // repeated requests.
            this.Invoke("StopPump", new object[] {
                        systemname});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginStopPump(string systemname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StopPump", new object[] {
                        systemname}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndStopPump(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPageControlDefaultsXml", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPageControlDefaultsXml(string systemname, string pagecontrolname) {
            // System name then page control name are sent in that order, and the single response
            // string is returned unchanged, with no XML parsing here.
            object[] results = this.Invoke("GetPageControlDefaultsXml", new object[] {
                        systemname,
                        pagecontrolname});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetPageControlDefaultsXml(string systemname, string pagecontrolname, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPageControlDefaultsXml", new object[] {
                        systemname,
                        pagecontrolname}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetPageControlDefaultsXml(System.IAsyncResult asyncResult) {
            // Same single-slot result as the blocking call; the IAsyncResult must be the one
            // BeginGetPageControlDefaultsXml returned.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
