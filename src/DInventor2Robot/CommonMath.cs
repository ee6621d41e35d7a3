// The namespace ParamsInfo names (REX.Common.Math, the framework's maths helpers); the module uses none of it.
namespace REX.Common.Math
{
}
