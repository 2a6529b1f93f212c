namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL {
    internal partial class ModelPreparation {
        private bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() {
            return true;
        }

        private bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() {
            return false;
        }
    }
}
