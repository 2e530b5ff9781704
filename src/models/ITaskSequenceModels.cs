/*
 * Registers and looks up task sequence models by object ID.
 */
namespace gartador.theritual.models
{
	public interface ITaskSequenceModels
	{
		void AddTaskSequenceModel (int objectID, ITaskSequenceModel model);
		ITaskSequenceModel GetTaskSequenceModel (int objectID);
	}
}
