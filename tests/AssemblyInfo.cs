// The windows and the session are singletons: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
