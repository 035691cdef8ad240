// The outcome of loading the profile or the saved game from the cloud and comparing it with the local one.
public enum CloudDataLoadResult {
	Undefined,
	LoadError,
	NewerVersionInTheCloud,
	LocalEqualToCloud,
	CloudPreferred,
	LocalPreferred
}
