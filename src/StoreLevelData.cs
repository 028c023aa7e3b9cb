/// <summary>
/// One plot level: a clerk round takes capacity / working speed + 4 / walking speed seconds and
/// each clerk brings its capacity.
/// </summary>
public class StoreLevelData
{
	public BigNum openCash;
	public BigNum clerkCount;
	public BigNum walkingSpeed;
	public BigNum workingSpeed;
	public BigNum clerkCapacity;
	public BigNum totalExtraction;

	// Cycle length in seconds
	public BigNum GetTotalTime(int index)
	{
		return clerkCapacity / workingSpeed + new BigNum(4) / walkingSpeed;
	}

	// Output per cycle
	public BigNum GetTotal(int index)
	{
		return totalExtraction * GetTotalTime(index);
	}
}
