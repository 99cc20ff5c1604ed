// The business layer's return codes and role types go by several names in the app's files;
// each name here is the SELVADEX.BL type it stands for.
global using APIReturnCode = SELVADEX.BL.APIReturn;
global using ResultType = SELVADEX.BL.APIReturn;
global using ErrorCode = SELVADEX.BL.APIReturn;
global using SchoolRolesType = SELVADEX.BL.RoleTypeIds;
global using CmpRoleType = SELVADEX.BL.RoleTypeIds;
global using UserType = SELVADEX.BL.RoleTypeIds;
