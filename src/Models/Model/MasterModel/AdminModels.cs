/*
 * Data carriers for login credentials, roles, access types and menus used by the admin calls of
 * IMasterBusiness. The credential and menu models are request bodies; the rest are answer rows.
 */
namespace ELVABEX.Web.API.Models.Model.MasterModel;

/// <summary>
/// Sent as a JSON array to Submit_ELVABEX_CreateLogInCred_Json, one element for each login to
/// create.
/// </summary>
public class ELVABEX_CreateLoginCredModel
{
    public string UserName { get; set; }
    public string UserPass { get; set; }
    public string EmpCode { get; set; }
    public int RoleId { get; set; }
}

public class ELVABEX_CredDetailsDataModel
{
    public string UserName { get; set; }
    public string EmpCode { get; set; }
    public string EmpName { get; set; }
    public int RoleId { get; set; }
    public string RoleName { get; set; }
}

public class ROLE_TBL
{
    public int RoleId { get; set; }
    public string RoleName { get; set; }
}

public class ACCESS_TBL
{
    public int AccessId { get; set; }
    public string AccessName { get; set; }
}

public class SubmitIn_ELVABEX_MenuModel
{
    public string MenuName { get; set; }
    public string MenuUrl { get; set; }
    public int RoleId { get; set; }
    public int AccessId { get; set; }

    /// <summary>
    /// Nested so that IMasterBusiness reaches it through its static import of
    /// SubmitIn_ELVABEX_MenuModel; it is the answer of SubmitIn_ELVABEX_MenuTbl.
    /// </summary>
    public class returnMessageIn_ELVABEX_MenuModel
    {
        public int MenuId { get; set; }
        public string Message { get; set; }
    }
}

public class GetELVABEX_MenuModel
{
    public int Id { get; set; }
    public string MenuName { get; set; }
    public string MenuUrl { get; set; }
    public string RoleName { get; set; }
    public string AccessName { get; set; }
}
