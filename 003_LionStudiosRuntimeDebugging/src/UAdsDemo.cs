// LionLogger opens this namespace under LION_ADS_DEMO and uses nothing from it; this declaration
// only makes it exist.
namespace UAds.Demo
{
}
