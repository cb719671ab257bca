// Stand-in for the AdmobUnity ad plugin: src/ imports its namespace and calls nothing in it.
namespace AdmobUnity {}
