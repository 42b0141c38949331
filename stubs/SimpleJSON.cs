// Stand-in for the SimpleJSON library: Ads.cs names its namespace and uses none of its types, so the
// namespace alone is here, with no JSON code.
namespace SimpleJSON
{
}
