// Stand-in for Standard Assets: the namespace LevelController names; nothing in it is called.
namespace UnityStandardAssets.Cameras { }
