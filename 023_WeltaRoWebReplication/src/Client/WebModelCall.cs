/*
 * Packages a Model method call as a request; Execute invokes it by reflection and stores the
 * return value in Result rather than returning a response.
 */
using System;
using SolroFen.Web.Service;
using System.Reflection;
using WeltaRo.Web.Replication;
using WeltaRo.Web.Replication.Communication;

namespace WeltaRo.Web.Replication.Client
{
    class WebModelCall : RequestBase
    {
        public WebModelCall(Model webModel, MethodBase method, Object[] parameters)
        {
            WebModel = webModel;
            Method = method;
            Parameters = parameters;
        }

        public override ResponseBase Execute(string sessionID)
        {
            // Matches by name on the runtime type only, so the declaring type and signature of
            // Method are ignored, and only public methods are found.
            MethodInfo curMethodInfo = WebModel.GetType().GetMethod(Method.Name);
            m_Result = curMethodInfo.Invoke(WebModel, Parameters);
            return null;
        }

        public Model WebModel { get; set; }
        public MethodBase Method { get; set; }
        public object[] Parameters { get; set; }

        private object m_Result;
        public object Result 
        {
            get
            {
                return this.m_Result;
            }
        } 
    }
}
