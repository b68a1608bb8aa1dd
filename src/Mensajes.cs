/*
 * Wraps MessageBox.Show so forms show errors, warnings, information and yes/no questions, each
 * kind with a fixed button set and icon. Only MensajeError fixes its own title, ERROR; the other
 * three take the caller's title.
 */
using System.Windows.Forms;

namespace Materias_Escolar
{
    static class Mensajes
    {
        public static void MensajeError(string mensaje)
        {
            MessageBox.Show(mensaje, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MensajeAviso(string mensaje, string titulo)
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void MensajeInformacion(string mensaje, string titulo)
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // true cuando el usuario responde Sí
        public static bool MensajePregunta(string mensaje, string titulo)
        {
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
