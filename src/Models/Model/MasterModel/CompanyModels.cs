/*
 * Company, branch, designation, department, employee and unit lists. BranchMasterModel carries the
 * company code and the region id of each branch.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

public class CompanyMasterModel
{
    public string CompanyCode { get; set; }
    public string CompanyName { get; set; }
}

public class BranchMasterModel
{
    public int Id { get; set; }
    public string BranchCode { get; set; }
    public string BranchName { get; set; }
    public string CompanyCode { get; set; }
    public int RegionId { get; set; }
}

/// <summary>
/// Serves both as the POST body of GetDesignationDetails and as its rows; DepartmentModel plays the
/// same part for GetDepartmentDetails.
/// </summary>
public class DesignationModel
{
    public int Id { get; set; }
    public string CompanyCode { get; set; }
    public string DesignationName { get; set; }
}

public class DepartmentModel
{
    public int Id { get; set; }
    public string CompanyCode { get; set; }
    public string DepartmentName { get; set; }
}

public class FillEmpNameInddlModel
{
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
}

public class FillUnitNameInddlModel
{
    public string UnitCode { get; set; }
    public string UnitName { get; set; }
}

/// <summary>
/// Rows of ELVABEX_BRANCHREGIONCLIENT, each giving a client together with its branch and region
/// names.
/// </summary>
public class ELVABEX_ClientREGIONBRANCH
{
    public string ClientCode { get; set; }
    public string ClientName { get; set; }
    public string BranchName { get; set; }
    public string RegionName { get; set; }
}
