namespace AlvoZa.SForm.Theme
{
}
