namespace gartador.theritual.types
{
	/// <summary>
	/// None is the action of offering the held item; see TaskCondition.
	/// </summary>
	public enum PlayerActionTypes
	{
		None,
		Use,
		Dance,
		Wave,
		Pray
	}
}
