/*
 * Response describing how a function is presented: whether it is shown, enabled, enabled on right
 * click and constant, along with its label and help text.
 */
using System.Runtime.Serialization;
using SolroFen.Model;
using static SolroFen.Model.Session;

namespace WeltaRo.Web.Service.DataDefinition
{
	[DataContract]
	public class GetCallFunctionContextResponse : ResponseBase
	{
        [DataMember]
        public bool ShowFunction;
		[DataMember]
		public bool EnableFunction;
        [DataMember]
        public bool RightClickEnable;
        [DataMember]
        public bool ConstFunction;
		[DataMember]
		public string Label;
		[DataMember]
		public string HelpText;

        /// <summary>
        /// Fills every field from the output data; with no public constructor, code outside this
        /// assembly cannot create it directly.
        /// </summary>
        internal GetCallFunctionContextResponse(GetCallFunctionContextOutputData data)
        {
            this.ConstFunction = data.ConstFunction;
            this.EnableFunction = data.EnableFunction;
            this.HelpText = data.HelpText;
            this.Label = data.Label;
            this.RightClickEnable = data.RightClickEnable;
            this.ShowFunction = data.ShowFunction;
        }
	}
}
