using System.Runtime.CompilerServices;

// The tests reach the internal rate stream client and its instruments.
[assembly: InternalsVisibleTo("Backend.Tests")]
