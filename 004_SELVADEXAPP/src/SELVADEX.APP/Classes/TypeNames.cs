// The business layer's return codes and role types, and the app's intent extra keys, go by several
// names in the app's files; each name here is the type it stands for.
global using APIReturnCode = SELVADEX.BL.APIReturn;
global using ResultType = SELVADEX.BL.APIReturn;
global using ErrorCode = SELVADEX.BL.APIReturn;
global using SchoolRolesType = SELVADEX.BL.RoleTypeIds;
global using CmpRoleType = SELVADEX.BL.RoleTypeIds;
global using UserType = SELVADEX.BL.RoleTypeIds;
global using KeyString = SELVADEX.APP.ActivityDataKey;
