namespace Belrelor
{
}//namespace Belrelor
