using System.Collections;

namespace Pellazo.Common.Text;

/// <summary>
/// Enumerates the items of a sequence, skipping the null ones.
/// </summary>
/// <typeparam name="T">The item type.</typeparam>
public class NonNullEnumerable<T>(IEnumerable<T?> source) : IEnumerable<T>
{
	/// <inheritdoc />
	public IEnumerator<T> GetEnumerator()
	{
		foreach (var item in source)
		{
			if (item is not null)
			{
				yield return item;
			}
		}
	}

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
