/*
 * Maps a device status code to its user-facing text and carries one optional payload with it. Each
 * constructor sets Code plus at most one of byteParam, RCVD_BYTES or verifyList, and the others
 * keep their defaults. GetMessage turns Code directly into an index into Messages.
 */
using System.Collections.Generic;

namespace Fenbevel
{
    // Класс для получения кодов ошибок и их объяснений
    class MessageEventParams
    {
        /// <summary>
        /// Values start at 1 and run consecutively to 25, so each member's numeric value is its
        /// position in Messages. Adding or reordering a member requires the same change in
        /// Messages.
        /// </summary>
        public enum Codes
        {
            SECTOR_READ_ERROR = 1,
            SECTOR_WRITE_ERROR,
            USB_FAIL_ERROR,
            CODE_LASTPARAM_ERROR,
            WRITE_ERROR,
            POWER_SUPPLY_ERROR,
            COMMAND_FAIL,
            UNSUPPORTED_PROGRAMMATOR,
            PROGRAMMATOR_DETECTED,
            PROGRAMMATOR_DISCONNECTED,
            IC_NOT_DETECTED,
            IC_WRITTING_START,
            IC_WRITTING_FAIL,
            IC_WRITTING_DONE,
            IC_ERASE_START,
            IC_ERASE_FAIL,
            IC_ERASE_DONE,
            IC_READING_START,
            IC_READING_FAIL,
            IC_READING_DONE,
            IC_VERIFY_START,
            IC_VERIFY_FAIL,
            IC_VERIFY_DONE,
            START_BREAK,
            BREAK_DONE
        }

        public Codes Code;
        public byte byteParam;
        public byte[] RCVD_BYTES { get; private set; }
        public List<VerifyError> verifyList;

        /// <summary>
        /// Entry 0 is an unused placeholder because the first code is 1. For example,
        /// SECTOR_READ_ERROR (1) selects entry 1, the USB read error. Entries must stay in the same
        /// order as Codes.
        /// </summary>
        private string[] Messages = new string[]{
            "", 
            "Ошибка чтения USB.",
            "Ошибка записи USB.",
            "Сбой USB.",
            "Ошибка кода или параметра последней команды.",
            "Ошибка записи или превышение времени выполнения операции.",
            "Нет напряжения питания.",
            "Команда не выполнена.",
            "Подключенный программатор не поддерживается.",
            "Программатор подключен.",
            "Программатор отключен.",
            "Микросхема не определена.",
            "Запись...",
            "Ошибка записи.",
            "Запись завершена.",
            "Стирание...",
            "Ошибка стирания.",
            "Стирание выполнено.",
            "Чтение...",
            "Ошибка чтения.",
            "Чтение выполнено.",
            "Верификация...",
            "Ошибка верификации.",
            "Верификация выполнена.",
            "Отмена действия...",
            "Действие отменено."
        };

        public MessageEventParams(Codes code)
        {
            Code = code;
        }

        public MessageEventParams(Codes code, byte byteparam)
        {
            this.Code = code;
            this.byteParam = byteparam;
        }

        public MessageEventParams(Codes code, byte[] rcvdbytes)
        {
            this.Code = code;
            this.RCVD_BYTES = rcvdbytes;
        }

        public MessageEventParams(Codes code, List<VerifyError> verifylist)
        {
            this.Code = code;
            this.verifyList = verifylist;
        }

        /// <summary>
        /// Indexes by the enum's integer value with no range check. A Codes value cast from an
        /// integer outside 1 to 25 would give the empty placeholder for 0, or throw
        /// IndexOutOfRangeException.
        /// </summary>
        public string GetMessage()
        {
            return Messages[(int)Code];
        }
    };
}
