// The app keeps process-wide state (Application.Current, the UI thread, the data folder): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
