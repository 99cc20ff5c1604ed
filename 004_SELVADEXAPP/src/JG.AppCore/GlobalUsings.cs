// The app's code, like the business layer's, takes JG.AppCore (AppData, Util, ExceptionUtil, ...) as known everywhere.
global using JG.AppCore;
