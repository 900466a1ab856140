using System;
using System.Collections.Generic;
using System.Reflection;

namespace SapWsClient.ReceiveUserGroup {
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ixdalin.com/eenabling/wsp/types")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RECUSRGRPUSGRP {
        
        private string pROCESSIDField;
        
        private string eBELNField;
        
        private string uNAMEField;
        
        private string eKORGField;
        
        private string wERKSField;
        
        private string vALID_FROMField;
        
        private string vALID_TOField;
        
        private string eMPFAENGERField;
        
        private string lOESCHKZField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PROCESSID {
            get {
                return this.pROCESSIDField;
            }
            set {
                this.pROCESSIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EBELN {
            get {
                return this.eBELNField;
            }
            set {
                this.eBELNField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UNAME {
            get {
                return this.uNAMEField;
            }
            set {
                this.uNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EKORG {
            get {
                return this.eKORGField;
            }
            set {
                this.eKORGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WERKS {
            get {
                return this.wERKSField;
            }
            set {
                this.wERKSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VALID_FROM {
            get {
                return this.vALID_FROMField;
            }
            set {
                this.vALID_FROMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VALID_TO {
            get {
                return this.vALID_TOField;
            }
            set {
                this.vALID_TOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EMPFAENGER {
            get {
                return this.eMPFAENGERField;
            }
            set {
                this.eMPFAENGERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LOESCHKZ {
            get {
                return this.lOESCHKZField;
            }
            set {
                this.lOESCHKZField = value;
            }
        }
    }
}

namespace SapWsClient {
    
    public class SolroFenProxyObject
    {
        public void SetAttribute(string strAttributeName, object value)
        {
            m_AttributeDictionary.Add(strAttributeName, value);
        }

        public object GetAttribute(string strAttributeName)
        {
            object objValue = null;
            m_AttributeDictionary.TryGetValue(strAttributeName, out objValue);
            return objValue;
        }

        public Dictionary<string, object> m_AttributeDictionary = new Dictionary<string, object>();
    }

    public class WebServiceWrapper
    {
        public WebServiceWrapper(int iMode)
        {
            m_Mode = iMode;
            m_ClassNameDictionary = new Dictionary<string, string>();
            m_ObjectDictionary = new Dictionary<string, object>();
            m_ProxyClassDictionary = new Dictionary<string, string>();

            if (m_Mode == 0)
            {
                WebServiceNamespace = "SapWsClient.ReceiveMILAVIK";
                m_ClassNameDictionary.Add("E2_BLAORD03IDOC", "BLAORD03IDOC");
                m_ClassNameDictionary.Add("E2_E1EDC04", "BLAORD03IDOCE1EDP01E1EDC20E1EDC04");
                m_ClassNameDictionary.Add("E2_E1EDC06", "BLAORD03IDOCE1EDP01E1EDC20E1EDC06");
                m_ClassNameDictionary.Add("E2_E1EDC07", "BLAORD03IDOCE1EDP01E1EDC20E1EDC07");
                m_ClassNameDictionary.Add("E2_E1EDC20", "BLAORD03IDOCE1EDP01E1EDC20");
                m_ClassNameDictionary.Add("E2_E1EDCT3", "BLAORD03IDOCE1EDP01E1EDC20E1EDCT3");
                m_ClassNameDictionary.Add("E2_E1EDCT4", "BLAORD03IDOCE1EDP01E1EDC20E1EDCT3E1EDCT4");
                m_ClassNameDictionary.Add("E2_E1EDK01", "BLAORD03IDOCE1EDK01");
                m_ClassNameDictionary.Add("E2_E1EDK02", "BLAORD03IDOCE1EDK02");
                m_ClassNameDictionary.Add("E2_E1EDK03", "BLAORD03IDOCE1EDK03");
                m_ClassNameDictionary.Add("E2_E1EDK14", "BLAORD03IDOCE1EDK14");
                m_ClassNameDictionary.Add("E2_E1EDK17", "BLAORD03IDOCE1EDK17");
                m_ClassNameDictionary.Add("E2_E1EDK18", "BLAORD03IDOCE1EDK18");
                m_ClassNameDictionary.Add("E2_E1EDKA1", "BLAORD03IDOCE1EDKA1");
                m_ClassNameDictionary.Add("E2_E1EDKD1", "BLAORD03IDOCE1EDKD1");
                m_ClassNameDictionary.Add("E2_E1EDKP1", "BLAORD03IDOCE1EDKP1");
                m_ClassNameDictionary.Add("E2_E1EDP01", "BLAORD03IDOCE1EDP01");
                m_ClassNameDictionary.Add("E2_E1EDP02", "BLAORD03IDOCE1EDP01E1EDP02");
                m_ClassNameDictionary.Add("E2_E1EDP17", "BLAORD03IDOCE1EDP01E1EDP17");
                m_ClassNameDictionary.Add("E2_E1EDP19", "BLAORD03IDOCE1EDP01E1EDP19");
                m_ClassNameDictionary.Add("E2_E1EDPD1", "BLAORD03IDOCE1EDP01E1EDPD1");
                m_ClassNameDictionary.Add("E2_E1EDS01", "BLAORD03IDOCE1EDS01");
                m_ClassNameDictionary.Add("E2_E1HTXT1", "BLAORD03IDOCE1HTXT1");
                m_ClassNameDictionary.Add("E2_E1HTXT2", "BLAORD03IDOCE1HTXT1E1HTXT2");
                m_ClassNameDictionary.Add("E2_E1ITXT1", "BLAORD03IDOCE1EDP01E1ITXT1");
                m_ClassNameDictionary.Add("E2_E1ITXT2", "BLAORD03IDOCE1EDP01E1ITXT1E1ITXT2");
                m_ClassNameDictionary.Add("E2_EDI_DC40", "BLAORD03IDOCEDI_DC40");
            }
            else if (m_Mode == 1)
            {
                WebServiceNamespace = "SapWsClient.ReceiveMILAVIK";
                m_ClassNameDictionary.Add("E2_COND_A02IDOC", "COND_A02IDOC");
                m_ClassNameDictionary.Add("E2_E1KOMG", "COND_A02IDOCE1KOMG");
                m_ClassNameDictionary.Add("E2_E1KONH", "COND_A02IDOCE1KOMGE1KONH");
                m_ClassNameDictionary.Add("E2_E1KONM", "COND_A02IDOCE1KOMGE1KONHE1KONPE1KONM");
                m_ClassNameDictionary.Add("E2_E1KONP", "COND_A02IDOCE1KOMGE1KONHE1KONP");
                m_ClassNameDictionary.Add("E2_E1KONW", "COND_A02IDOCE1KOMGE1KONHE1KONPE1KONW");
                m_ClassNameDictionary.Add("E2_E1VFKONX", "COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONX");
                m_ClassNameDictionary.Add("E2_E1VFSCAH", "COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAH");
                m_ClassNameDictionary.Add("E2_E1VFSCAIX", "COND_A02IDOCE1KOMGE1KONHE1KONPE1VFKONXE1VFSCAHE1VFSCAIX");
                m_ClassNameDictionary.Add("E2_E1VFSCAR", "COND_A02IDOCE1KOMGE1KONHE1KONPE1VFSCAR");
                m_ClassNameDictionary.Add("E2_EDI_DC40", "COND_A02IDOCEDI_DC40");
            }
            else if (m_Mode == 2)
            {
                WebServiceNamespace = "SapWsClient.ReceiveUserGroup";
                m_ClassNameDictionary.Add("E2_RECUSRGRPUSGRP", "RECUSRGRPUSGRP");
                m_ClassNameDictionary.Add("E2_USGRP", "RECUSRGRPUSGRP");
            }
            else if (m_Mode == 3)
            {
                WebServiceNamespace = "SapWsClient.ReceiveStarteworks_v3";
                m_ClassNameDictionary.Add("eWorksData", "Data");
                m_ClassNameDictionary.Add("eWorksGeneralRequestData", "structgeneralrequestdata");
                m_ClassNameDictionary.Add("eWorksOfferComparision", "structOfferComparision");
                m_ClassNameDictionary.Add("eWorksFileAttachment", "structFileAttachment");
                m_ClassNameDictionary.Add("eWorksWorkflowData", "structworkflowdata");
                m_ClassNameDictionary.Add("eWorksPositionData", "structpositiondata");
                m_ClassNameDictionary.Add("eWorksSupplierData", "structsupplierdata");
                m_ProxyClassDictionary.Add("eWorksFileName", "eWorksData");
            }
            else if (m_Mode == 4)
            {
                WebServiceNamespace = "SapWsClient.ArchitecturalObjectChangeNotification";
                m_ClassNameDictionary.Add("E2_AO_ChangeNotification", "ArchitecturalObjectChangeNotification");
                m_ClassNameDictionary.Add("E2_AO_Header", "Header");
                m_ClassNameDictionary.Add("E2_AO_ArchitecturalObject", "ArchitecturalObject");
                m_ClassNameDictionary.Add("E2_AO_Measurement", "Measurement");
            }
            else if (m_Mode == 5)
            {
                WebServiceNamespace = "SapWsClient.IxdalinReSpaceOccupation";
                m_ClassNameDictionary.Add("ReSpace_Occupation", "_RB04_YT1_RE_OCCUPATION");
                m_ClassNameDictionary.Add("ReSpace_Occupancy", "_RB04_YT1_RE_OCCUPANCY");
                m_ClassNameDictionary.Add("ReSpace_Result", "BAPIRET2");
            }
        }

        public bool Commit(out string ack, out string err)
        {
            ack = "";
            err = "";

            if (WebServiceUrl.Length == 0)
            {
                err = "WebServiceUrl not defined";
                return false;
            }

            if (WebServiceUser.Length == 0)
            {
                err = "WebServiceUser not defined";
                return false;
            }

            if (WebServicePassword.Length == 0)
            {
                err = "WebServicePassword not defined";
                return false;
            }

            System.Net.NetworkCredential credential = new System.Net.NetworkCredential(WebServiceUser, WebServicePassword);
            bool bResult = false;
            try
            {
                if (m_Mode == 0)
                {
                    ReceiveMILAVIK.BLAORD03IDOC[] bla = new ReceiveMILAVIK.BLAORD03IDOC[1];
                    bla[0] = m_objRoot as ReceiveMILAVIK.BLAORD03IDOC;
                    ReceiveMILAVIK.MILAVIKService service = new ReceiveMILAVIK.MILAVIKService();
                    service.Url = WebServiceUrl;
                    service.Credentials = credential;
                    service.receiveBlaOrd03(bla);
                }
                else if (m_Mode == 1)
                {
                    ReceiveMILAVIK.COND_A02IDOC[] rka = new ReceiveMILAVIK.COND_A02IDOC[1];
                    rka[0] = m_objRoot as ReceiveMILAVIK.COND_A02IDOC;
                    ReceiveMILAVIK.MILAVIKService service = new ReceiveMILAVIK.MILAVIKService();
                    service.Url = WebServiceUrl;
                    service.Credentials = credential;
                    service.receiveCondA02(rka);
                }
                else if (m_Mode == 2)
                {
                    ReceiveUserGroup.RECUSRGRPUSGRP[] sbw = new ReceiveUserGroup.RECUSRGRPUSGRP[1];
                    sbw[0] = m_objRoot as ReceiveUserGroup.RECUSRGRPUSGRP;
                    ReceiveUserGroup.recUsrGrpService service = new ReceiveUserGroup.recUsrGrpService();
                    service.Url = WebServiceUrl;
                    service.Credentials = credential;
                    service.receiveUserGroup(sbw);
                }
                else if (m_Mode == 3)
                {
                    ReceiveStarteworks_v3.Data ause = m_objRoot as ReceiveStarteworks_v3.Data;
                    ReceiveStarteworks_v3.starteworks service = new ReceiveStarteworks_v3.starteworks();
                    service.Url = WebServiceUrl;
                    service.Credentials = credential;
                    service.Callstarteworks(ause);
                }
                else if (m_Mode == 4)
                {
                    ArchitecturalObjectChangeNotification.ArchitecturalObjectChangeNotification aocn = m_objRoot as ArchitecturalObjectChangeNotification.ArchitecturalObjectChangeNotification;
                    ArchitecturalObjectChangeNotification.rbpitfmcrewebservicesArchitecturalObjectChangeNotification service = new ArchitecturalObjectChangeNotification.rbpitfmcrewebservicesArchitecturalObjectChangeNotification();
                    service.Url = WebServiceUrl;
                    service.Credentials = credential;
                    service.NotifyOfChange(aocn);
                }
                else if (m_Mode == 5)
                {
                    var binding = new System.ServiceModel.BasicHttpBinding();
                    binding.Security.Mode = WebServiceSecurityMode;
                    binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.Basic;
                    binding.Security.Message.ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName;
                    var timeout = new TimeSpan(0, 20, 0);
                    binding.ReceiveTimeout = timeout;
                    binding.SendTimeout = timeout;
                    binding.CloseTimeout = timeout;
                    binding.OpenTimeout = timeout;
                    var endpoint = new System.ServiceModel.EndpointAddress(WebServiceUrl);
                    var client = new IxdalinReSpaceOccupation._RB04_YT1_RE_Space_Occ_NotifClient(binding, endpoint);
                    var credentials = new System.ServiceModel.Description.ClientCredentials();
                    credentials.UserName.UserName = WebServiceUser;
                    credentials.UserName.Password = WebServicePassword;
                    client.ChannelFactory.Endpoint.Behaviors.Remove(typeof(System.ServiceModel.Description.ClientCredentials));
                    client.ChannelFactory.Endpoint.Behaviors.Add(credentials);
                    var request = m_objRoot as IxdalinReSpaceOccupation._RB04_YT1_RE_OCCUPATION;
                    IxdalinReSpaceOccupation._RB04_YT1_RE_OCCUPATIONResponse response;
                    try
                    {
                        response = client._RB04_YT1_RE_OCCUPATION(request);
                        client.Close();
                    }
                    catch
                    {
                        client.Abort();
                        throw;
                    }
                    if (response != null && response.MESSAGE != null)
                    {
                        var serializer = new System.Xml.Serialization.XmlSerializer(response.GetType());
                        using (var stringWriter = new System.IO.StringWriter())
                        {
                            serializer.Serialize(stringWriter, response);
                            err = stringWriter.ToString();
                        }
                        return false;
                    }
                }
                else
                {
                    err = "solroFen internal error: illegal mode";
                    return false;
                }
                bResult = true;
            }
            catch (Exception e)
            {
                err = e.Message;
                System.Web.Services.Protocols.SoapException SoapEx = e as System.Web.Services.Protocols.SoapException;
                if (SoapEx != null)
                {
                    System.Xml.XmlElement ele = SoapEx.Detail as System.Xml.XmlElement;
                    if (ele != null)
                    {
                        string strDetail = ele.InnerXml;
                        if (strDetail != null)
                        {
                            err += "\n" + strDetail;
                        }
                    }
                }
            }
            return bResult;
        }

        private string TranslateClassName(string strName)
        {
            string strTranslatedName;
            if (!m_ClassNameDictionary.TryGetValue(strName, out strTranslatedName))
            {
                strTranslatedName = strName;
            }
            return strTranslatedName;
        }

        public void ConnectEntities(string strMainEntityId, string strSubEntityId)
        {
            object objMain;
            if (!m_ObjectDictionary.TryGetValue(strMainEntityId, out objMain))
            {
                return;
            }

            object objSub;
            if (!m_ObjectDictionary.TryGetValue(strSubEntityId, out objSub))
            {
                return;
            }

            SolroFenProxyObject objSubProxy = objSub as SolroFenProxyObject;
            if (objSubProxy != null)
            {
                MoveProxyObjectData(objSubProxy, objMain);
                return;
            }

            Type typeMain = objMain.GetType();
            Type typeSub = objSub.GetType();
            PropertyInfo info = FindArrayProperty(typeMain, typeSub);
            if (info == null)
            {
                return;
            }

            MethodInfo getMethod = typeMain.GetMethod("get_" + info.Name);
            if (getMethod == null)
            {
                return;
            }

            MethodInfo setMethod = typeMain.GetMethod("set_" + info.Name);
            if (setMethod == null)
            {
                return;
            }

            object arrayObject = getMethod.Invoke(objMain, null);
            Array array = arrayObject as Array;
            if (array == null)
            {
                array = Array.CreateInstance(typeSub, 1);
            }
            else
            {
                Array arrayNew = Array.CreateInstance(typeSub, array.GetLength(0) + 1);
                Array.Copy(array, arrayNew, array.GetLength(0));
                array = arrayNew;
            }

            array.SetValue(objSub, array.GetLength(0) - 1);
            arrayObject = array;
            setMethod.Invoke(objMain, new object[] { arrayObject });
        }

        private PropertyInfo FindArrayProperty(Type typeMain, Type typeSub)
        {
            foreach (PropertyInfo info in typeMain.GetProperties())
            {
                Type propertyType = info.PropertyType;
                if (propertyType.IsArray)
                {
                    Type arrayType = propertyType;
                    if (propertyType.HasElementType)
                    {
                        arrayType = propertyType.GetElementType();
                    }

                    if (arrayType == typeSub)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        public bool CreateEntity(string strName, string strEntityId)
        {
            return (FindOrCreateEntity(strName, strEntityId, true) != null);
        }

        private object FindOrCreateEntity(string strName, string strEntityId, bool bCreate)
        {
            object obj = null;
            string strClassName = TranslateClassName(strName);

            if (m_ObjectDictionary.TryGetValue(strEntityId, out obj))
            {
                return obj;
            }

            if (!bCreate)
            {
                return null;
            }

            string strFullClassName = WebServiceNamespace + "." + strClassName;
            Type t = Type.GetType(strFullClassName);
            if (t == null)
            {
                // this is just a proxy object and will be moved to some other
                // object when the relation is created
                string strDataClassName = GetDataClassOfProxyClass(strClassName);
                if (strDataClassName == null)
                {
                    return null;
                }
                obj = new SolroFenProxyObject();
            }
            else
            {
                obj = t.Assembly.CreateInstance(t.FullName);
                if (obj == null)
                {
                    return null;
                }
            }

            m_ObjectDictionary.Add(strEntityId, obj);
            if (m_objRoot == null)
            {
                m_objRoot = obj;
            }

            return obj;
        }

        private object ValueToReference(string strValue)
        {
            object objReference = null;
            if (strValue.Length > 0)
            {
                string strFullName = strValue;
                string[] strParts = strFullName.Split(new char[] { ':' }, 2);
                string strName = strParts[0];
                string strEntityId = strParts[1];
                objReference = FindOrCreateEntity(strName, strValue, true);
            }
            return objReference;
        }

        private object ValueToParamType(MethodInfo methodInfo, object objValue)
        {
            ParameterInfo[] paramInfos = methodInfo.GetParameters();
            int cnt = paramInfos.GetLength(0);
            if (cnt == 1)
            {
                Type paramType = paramInfos[0].ParameterType;
                if (paramType == typeof(int))
                {
                    string strValue = objValue as string;
                    int iValue;
                    int.TryParse(strValue, out iValue);
                    objValue = iValue;
                }
                else if (paramType == typeof(double))
                {
                    string strValue = objValue as string;
                    double dValue;
                    double.TryParse(strValue, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out dValue);
                    objValue = dValue;
                }
                else if (paramType == typeof(decimal))
                {
                    string strValue = objValue as string;
                    decimal dValue;
                    decimal.TryParse(strValue, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out dValue);
                    objValue = dValue;
                }
                else if (paramType == typeof(bool))
                {
                    string strValue = objValue as string;
                    int iValue;
                    int.TryParse(strValue, out iValue);
                    objValue = (iValue != 0);
                }
                else if (paramType == typeof(DateTime))
                {
                    string strValue = objValue as string;
                    DateTime dateValue;
                    DateTime.TryParseExact(strValue, "ddMMyyyy", System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dateValue);
                    objValue = dateValue;
                }
            }
            return objValue;
        }

        public bool SetAttribute(string strEntityId, string strName, object value)
        {
            string strValue = value as string;
            if (strEntityId == "@SETTING")
            {
                if (strName == "WebServiceUrl")
                {
                    WebServiceUrl = strValue;
                }
                else if (strName == "WebServiceUser")
                {
                    WebServiceUser = strValue;
                }
                else if (strName == "WebServicePassword")
                {
                    WebServicePassword = strValue;
                }
                else if (strName == "WebServiceSecurityMode")
                {
                    WebServiceSecurityMode = (System.ServiceModel.BasicHttpSecurityMode)Enum.Parse(typeof(System.ServiceModel.BasicHttpSecurityMode), strValue);
                }
                return true;
            }

            string[] classParts = strName.Split(new char[] { '.' }, 2);
            string strClassName = TranslateClassName(classParts[0]);
            string strAttributeName = classParts[1];
            object obj;
            if (!m_ObjectDictionary.TryGetValue(strEntityId, out obj))
            {
                return false;
            }

            Type type = obj.GetType();
            SolroFenProxyObject objProxy = obj as SolroFenProxyObject;
            if (objProxy != null)
            {
                objProxy.SetAttribute(strAttributeName, value);
                return true;
            }

            if (type.Name != strClassName)
            {
                return false;
            }

            SetAttributeInternal(obj, strAttributeName + "Specified", strValue == "" ? "0" : "1", false);
            return SetAttributeInternal(obj, strAttributeName, value, false);
        }

        public bool SetAttributeInternal(object obj, string strAttribute, object value, bool bAddToArray)
        {
            Type type = obj.GetType();
            MethodInfo methodInfo = type.GetMethod("set_" + strAttribute);
            if (methodInfo == null)
            {
                return false;
            }

            object objValue = null;
            string strValue = value as string;
            if (strValue != "@")
            {
                bool bSapEnum = false;
                bool bOtherClass = false;
                ParameterInfo[] paramInfos = methodInfo.GetParameters();
                foreach (ParameterInfo info in paramInfos)
                {
                    Type paramType = info.ParameterType;
                    if (paramType.FullName.StartsWith("SapWsClient"))
                    {
                        if (paramType.IsEnum)
                        {
                            bSapEnum = true;
                        }
                        else
                        {
                            bOtherClass = true;
                        }
                    }
                }

                if (bOtherClass)
                {
                    objValue = ValueToReference(strValue);
                }
                else if (bSapEnum)
                {
                    if (strValue.Length > 0)
                    {
                        if (strValue == "1")
                        {
                            objValue = 0;
                        }
                        else if (strValue == "2")
                        {
                            objValue = 1;
                        }
                    }
                }
                else
                {
                    objValue = value;
                }
            }

            if (bAddToArray)
            {
                Type elemType = type.GetProperty(strAttribute).PropertyType.GetElementType();
                MethodInfo getMethod = type.GetMethod("get_" + strAttribute);
                object arrayObj = getMethod.Invoke(obj, null);
                Array array = arrayObj as Array;
                if (array == null)
                {
                    array = Array.CreateInstance(elemType, 1);
                }
                else
                {
                    Array array2 = Array.CreateInstance(elemType, array.GetLength(0) + 1);
                    Array.Copy(array, array2, array.GetLength(0));
                    array = array2;
                }

                array.SetValue(objValue, array.GetLength(0) - 1);
                objValue = array;
            }

            objValue = ValueToParamType(methodInfo, objValue);
            methodInfo.Invoke(obj, new object[] { objValue });
            return true;
        }

        private string GetDataClassOfProxyClass(string strClassName)
        {
            string strDataClassName;
            m_ProxyClassDictionary.TryGetValue(strClassName, out strDataClassName);
            return strDataClassName;
        }

        private void MoveProxyObjectData(SolroFenProxyObject objProxy, object objData)
        {
            foreach (KeyValuePair<string, object> anAttribute in objProxy.m_AttributeDictionary)
            {
                SetAttributeInternal(objData, anAttribute.Key, anAttribute.Value, true);
            }
        }
        
        private Dictionary<string, string> m_ClassNameDictionary;
        private Dictionary<string, object> m_ObjectDictionary;
        private Dictionary<string, string> m_ProxyClassDictionary;
        private object m_objRoot;
        private int m_Mode;

        private string WebServiceUrl = "";
        private string WebServiceUser = "";
        private string WebServicePassword = "";
        private System.ServiceModel.BasicHttpSecurityMode WebServiceSecurityMode = System.ServiceModel.BasicHttpSecurityMode.TransportCredentialOnly;
        private string WebServiceNamespace = "";
    }
}
