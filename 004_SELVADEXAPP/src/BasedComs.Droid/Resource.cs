// BasedComs.Droid's views and tool tips are built into the app: their layouts, ids and strings are the app's Resource.
global using Resource = SELVADEX.APP.Resource;
