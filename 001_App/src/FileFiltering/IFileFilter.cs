using System.Runtime.CompilerServices;

namespace FileFiltering;

public interface IFileFilter
{
	bool Matches(string fileName);
}
