/// <summary>
/// A component on the signal target of VoxelBaseManager.RegisterAllActiveVoxels: told of each special voxel.
/// </summary>
public interface IVoxelRegistrationReceiver
{
	void OnVoxelRegistered(VoxelBase voxel);
}
