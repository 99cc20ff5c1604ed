// BasedComs.Droid's intent extra keys are the app's ActivityDataKey (the same keys, the same values): one class.
global using BasedConstants = SELVADEX.APP.ActivityDataKey;
