/*
 * Public string constants that name document sets, so callers share one spelling instead of
 * literals. Each value matches its constant name, except that an underscore in a name becomes a
 * hyphen in the value.
 */
namespace MRO.CORE
{
    public class ManualEnum
    {
		public const string AMM_DOC_NAME = "AMM";
		public const string FRMFIM_DOC_NAME = "FRMFIM";
		public const string AIPC_DOC_NAME = "AIPC";
		public const string SRM_DOC_NAME = "SRM";
		public const string NTM_DOC_NAME = "NTM";
		public const string TSM_DOC_NAME = "TSM";
		public const string WDM_DOC_NAME = "WDM";
		public const string AWL_DOC_NAME = "AWL";
		public const string SDS_DOC_NAME = "SDS";
		public const string SSM_DOC_NAME = "SSM";
		public const string ASM_DOC_NAME = "ASM";
		public const string AWM_DOC_NAME = "AWM";
		public const string TC_DOC_NAME = "TC";
		/// <summary>
		/// The value is "PIPC-PW" with a hyphen, so text built from the identifier would not match
		/// it.
		/// </summary>
		public const string PIPC_PW_DOC_NAME = "PIPC-PW";
		public const string PIPC_RR_DOC_NAME = "PIPC-RR";
		public const string PIPC_EA_DOC_NAME = "PIPC-EA";
		public const string AMM_IFE_DOC_NAME = "AMM-IFE";
		public const string AIPC_IFE_DOC_NAME = "AIPC-IFE";
		public const string TSM_IFE_DOC_NAME = "TSM-IFE";
		public const string ESPM_DOC_NAME = "ESPM";
	}
}
