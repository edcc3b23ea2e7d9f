/*
 * Holds a fixed set of string fields, each starting as the empty string, with no behaviour; the
 * constructor leaves every field empty.
 */
namespace MRO.CORE
{
	public class FOPS_DU_CRITERIA
  {
    public string CODE_MU = "";
    public string CODE = "";
    public string ID = "";
    public string ORIGIN = "";
    public string REV = "";
    public string TYPE = "";
    public string POST_RANGE = "";
    public string PRE_RANGE = "";
    public string POST_EMB_RANGE = "";
    public string POST_SCH_RANGE = "";
    public string SUBCRIT = "";

    public FOPS_DU_CRITERIA()
    {
    }

  }
}
