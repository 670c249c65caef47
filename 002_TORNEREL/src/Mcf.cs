namespace TORNEREL
{
}
