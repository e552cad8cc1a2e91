// Runs the tests one at a time: the engine stand-in's scene, frame loop and values are static.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
