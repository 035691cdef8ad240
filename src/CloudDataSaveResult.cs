// The outcome of saving the profile and the saved game to the cloud.
public enum CloudDataSaveResult {
	Undefined,
	Success,
	Error
}
